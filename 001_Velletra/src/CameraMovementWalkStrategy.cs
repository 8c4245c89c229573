/*
 * Moves the first-person camera one step on each call of Execute: it turns MovementVelocity into a
 * world direction taken from the eye, a controller beam or the desktop spectator, then scales that
 * by the boost factor and the timestep. A capsule cast stops the step at a wall or slides it along
 * the wall. The distance actually covered is compared with the distance requested, and a running
 * average of those results opens or closes a "stuck" dialog. MovementVelocity and Boost are set
 * from outside and read on every call, while the mode is fixed when the instance is built.
 */
using Velletra.Base.Math;
using Velletra.Base.Settings;
using Velletra.EngineConnector;
using Velletra.EngineConnector.CameraSystem;
using Velletra.SystemProxy;
using Velletra.UI;
using Velletra.UI.Content;
using System.Linq;
using UnityEngine;

/// <summary>
/// Responsible for handling movement based on user input/forward related to input based view for VR and Desktop.
/// </summary>
public class CameraMovementWalkStrategy : ACameraMovementStrategyDirect
{
    /// <summary>
    /// When true, Execute reports Continue so the strategy keeps running; when false it reports
    /// completion after a single step.
    /// </summary>
    public bool Continuous = true;

    public IReadonlySetting<bool> Boost = new Setting<bool>(false);
    private SpatialCameraForwardSource forwardSource = SpatialCameraForwardSource.EyeForward;

    private bool isSpatial;
    private int viewCullingMask;

    /// <summary>
    /// Body height used for the collision capsule: in VR the vertical offset from the rig origin up
    /// to the eye, on desktop the default camera focus height.
    /// </summary>
    private float bodyHeight =>
        isSpatial ?
        Velletra.EngineConnector.HelperFunctions.FromTo(Singletons.CameraRigTransform().position, Singletons.EyePosition().position).y :
        CameraData.Default.FocusPoint.Y;

    private float boostSpeed => UserSettings.Instance.ShiftDownSpeed.Value;
    /// <summary>
    /// Multiplier on the step length: with ShiftDownSpeed 2 and Boost on, a 0.5 m step becomes 1 m;
    /// with Boost off it stays 1.
    /// </summary>
    private float boostMod => Boost.Value ? boostSpeed : 1;

    public CameraMovementWalkStrategy(bool isSpatial, SpatialCameraForwardSource forwardSource = SpatialCameraForwardSource.EyeForward)
    {
        this.forwardSource = forwardSource;
        this.isSpatial = isSpatial;
        viewCullingMask =
            isSpatial ?
            Singletons.EyePosition().GetComponent<Camera>().cullingMask :
            Singletons.DeviceInitManager().Device.Spectator.CurrentCamera.cullingMask;
    }

    /// <summary>
    /// Input velocity in the mover's axes (x to the right, y up, z forward); its length sets the
    /// speed.
    /// </summary>
    public Vector3 MovementVelocity;

    float snapUpHeight = 0.5f;

    /// <summary>
    /// Gap in metres left between the capsule and a wall it runs into.
    /// </summary>
    float bounceBack = 0.3f;

    float radius = 0.3f;

    float rayHeightOffset = -0.1f;

    public override MovementStrategyState Execute(CameraData targetData, float timestep)
    {
        var currPos = TypeConverters.ToVec3(targetData.EyePosition);
        // Requested step length; zero input gives zero, so the position does not change.
        var movDist = GetForwardVelocity(targetData).magnitude * boostMod * timestep;
        var moveTo = GetBouncedMovePosCapsule(currPos, GetNormalizedForwardVelocity(targetData), movDist);

        var realMovDist = Velletra.EngineConnector.HelperFunctions.FromTo(currPos, moveTo).magnitude;

        // Counted as stuck when less than a third of the requested distance was covered: asking
        // for 0.3 m and moving 0.08 m gives 0.3 > 0.24. With no input both values are zero, which
        // is not stuck.
        var stuck = movDist > realMovDist * 3;
        HandleStuck(stuck);

        // Applies the new eye position and keeps the current camera distance.
        targetData.SetCameraPosition(TypeConverters.ToFloat3(moveTo), targetData.Distance);

        return Continuous ? MovementStrategyState.Continue : MovementStrategyState.MovementComplete;
    }

    /// <summary>
    /// Static, so stuck samples are shared by every instance, while stuckPromptOpen belongs to each
    /// instance.
    /// </summary>
    public static TimedAverage timedAverageStuck = new TimedAverage(3);
    bool stuckPromptOpen;

    void HandleStuck(bool stuck)
    {
        // Time.time is truncated to whole seconds, so all frames within the same second share one
        // timestamp.
        timedAverageStuck.AddTimedData((long)Time.time, stuck ? 1f : 0f);

        IContextAccessor contextAccessor;
        if (isSpatial)
            contextAccessor = Singletons.GetOneSpatialContext();
        else 
            contextAccessor = Singletons.DesktopScenePointerContext();

        var average = timedAverageStuck.GetCurrAverage((long)Time.time);
        // The dialog opens when more than 30% of recent samples are stuck and closes when the
        // average drops back to 0.3 or below; the flag makes each open and close happen once per
        // crossing instead of on every frame.
        var shouldBeOpen = average > 0.3f;
        if (!stuckPromptOpen && shouldBeOpen)
        {
            DialogHelper.Create.CharacterControllerStuck(contextAccessor, "stuck");
            stuckPromptOpen = true;
        }
        else if (stuckPromptOpen && !shouldBeOpen)
        {
            DialogHelper.Close.CloseById(contextAccessor, "stuck");
            stuckPromptOpen = false;
        }
    }

    Vector3 GetNormalizedForwardVelocity(CameraData targetData) =>
        GetForwardVelocity(targetData).normalized;

    Vector3 GetForwardVelocity(CameraData targetData)
    {
        // VR uses the eye unless a controller is chosen as the forward source, in which case that
        // controller's beam transform is used; desktop uses the spectator brain transform.
        var forwardMover = isSpatial ? Singletons.EyePosition() : Singletons.DeviceInitManager().Device.Spectator.brain.transform;
        if (isSpatial && forwardSource == SpatialCameraForwardSource.LeftControllerForward) //Left controller
            forwardMover = Singletons.LeftControllerContext().Get<LocalBeamVisualizer>().transform;
        if (isSpatial && forwardSource == SpatialCameraForwardSource.RightControllerForward) //Right controller
            forwardMover = Singletons.RightControllerContext().Get<LocalBeamVisualizer>().transform;

        // The vertical parts are removed so looking up or down does not slow walking; when looking
        // straight up or down the flat vector is zero and normalizes to zero, so that axis adds
        // nothing.
        Vector3 flatRight = new Vector3(forwardMover.right.x, 0, forwardMover.right.z);
        Vector3 flatForward = new Vector3(forwardMover.forward.x, 0, forwardMover.forward.z);

        // While falling, only horizontal input is applied and vertical input is dropped.
        if(targetData.IsFalling)
            return (flatRight.normalized * MovementVelocity.x +
                Vector3.zero * MovementVelocity.y +
                    flatForward.normalized * MovementVelocity.z);


        // On the ground the move is horizontal as in the falling case; off the ground and not
        // falling, the mover's full right, up and forward axes are used, so moving forward while
        // looking up climbs.
        return (
            ((targetData.IsOnGround ? flatRight.normalized : forwardMover.right) * MovementVelocity.x +
                (targetData.IsOnGround ? Vector3.zero : forwardMover.up) * MovementVelocity.y +
                    (targetData.IsOnGround ? flatForward.normalized : forwardMover.forward) * MovementVelocity.z));
    }

    /// <summary>
    /// True for normals within about 45.6 degrees of straight up or down (|cos| ≥ 0.7), so floors
    /// and ceilings never block a step; steeper surfaces count as walls.
    /// </summary>
    public static bool NormalIsFlatGroundSurface(Vector3 normal) => Mathf.Abs(Vector3.Dot(normal, Vector3.up)) >= .7;

    /// <summary>
    /// Example with moveDist 1 m and a wall 0.5 m ahead: the first move is 0.5 - 0.3 = 0.2 m, then
    /// the remaining 0.8 m slides along the wall, but if that slide hits something too, the step
    /// ends after the first 0.2 m.
    /// </summary>
    Vector3 GetBouncedMovePosCapsule(Vector3 eyePos, Vector3 normalizedForward, float moveDist)
    {
        if (GetCapsuleHit(eyePos, normalizedForward, moveDist,
            out RaycastHit bestHit))
        {

            // A distance of 0 means the capsule already touches the surface at its start, so no
            // move is made.
            if (bestHit.distance == 0)
                return eyePos;

            var afterBounceFirst = Mathf.Max(0, bestHit.distance - bounceBack);
            var afterMoveFirst = eyePos + afterBounceFirst * normalizedForward;

            var wallNormal = bestHit.normal;
            // The vertical part of the normal is dropped so the slide stays horizontal.
            wallNormal.y = 0;
            wallNormal.Normalize();

            //Moving out of wall
            if (Vector3.Dot(wallNormal, normalizedForward) > 0)
                return afterMoveFirst;

            // Direction along the wall face, normalized again because the projection shortens it.
            var forwardProj = Vector3.ProjectOnPlane(normalizedForward, wallNormal).normalized;

            var remainingDist = moveDist - afterBounceFirst;
            if (remainingDist <= 0)
                return afterMoveFirst;

            if (GetCapsuleHit(afterMoveFirst, forwardProj, remainingDist, out bestHit))
            {
                return afterMoveFirst;
            }

            return afterMoveFirst + forwardProj * remainingDist;
        }

        return eyePos + normalizedForward * moveDist;
    }

    /// <summary>
    /// Sweeps a capsule along the move and returns the nearest hit on a SolidSurface collider whose
    /// normal is wall-like; if nothing qualifies it returns false with a default hit.
    /// </summary>
    bool GetCapsuleHit(Vector3 eyePos, Vector3 normalizedForward, float moveDist, out RaycastHit bestHit)
    {
        float bestDist = float.MaxValue;
        var foundHit = false;
        bestHit = new RaycastHit();

        var layerMask = 1 << 19;
        // The sphere centres are the eye and a point bodyHeight - 2*radius below it, so the
        // capsule ends one radius above foot level: with bodyHeight 1.7 the lower centre sits 1.1
        // m down and the bottom 1.4 m down, leaving 0.3 m clear for the floor and low steps.
        var hits = Physics.CapsuleCastAll(eyePos, eyePos - new Vector3(0, bodyHeight - radius * 2, 0), radius, normalizedForward, moveDist, layerMask);
        foreach (var h in hits)
        {
            var g = h.collider.gameObject;
            if (g != null && g.GetComponent<SolidSurface>() != null && !NormalIsFlatGroundSurface(h.normal))
            {
                var dist = h.distance;
                if (dist < bestDist)
                {
                    bestDist = dist;
                    foundHit = true;
                    bestHit = h;
                }
            }
        }

        if (foundHit)
            return true;

        return false;
    }

    Vector3 GetBouncedMovePos(Vector3 eyePos, Vector3 normalizedForward, float moveDist)
    {
        var forwardSideMove = (isSpatial ? Singletons.EyePosition() : Singletons.DeviceInitManager().Device.Spectator.brain.transform).forward;

        var raycast = GetClosestWalkingRaycast(eyePos, forwardSideMove, moveDist + bounceBack);
        if (raycast != null)
        {
            var afterBounce = Mathf.Max(0, raycast.HitDistance - bounceBack);
            var afterMove = eyePos + afterBounce * normalizedForward;

            var forwardProj = Vector3.ProjectOnPlane(normalizedForward, raycast.HitNormal).normalized;

            var remainingDist = moveDist - afterBounce;
            if (remainingDist <= 0)
                return afterMove;

            raycast = GetClosestWalkingRaycast(afterMove, forwardProj, remainingDist + bounceBack);
            if (raycast != null)
            {
                var afterBounceSecond = Mathf.Max(0, raycast.HitDistance - bounceBack);
                return afterMove + afterBounceSecond * forwardProj;
            }

            return afterMove + forwardProj * remainingDist;
        }

        return eyePos + normalizedForward * moveDist;
    }

    private PointerRaycastResult GetClosestWalkingRaycast(Vector3 avatarPos, Vector3 moveVector, float moveDist)
    {
        PointerRaycastResult bestHit = null;
        bestHit = GetIndividualRaycast(new Ray(avatarPos, moveVector), moveDist);

        var headHit = GetIndividualRaycast(new Ray(avatarPos - new Vector3(0, (bodyHeight - snapUpHeight + rayHeightOffset) / 2, 0), moveVector), moveDist);

        if (headHit != null)
        {
            if (bestHit == null || (headHit.HitDistance < bestHit.HitDistance))
                bestHit = headHit;
        }

        var legHit = GetIndividualRaycast(new Ray(avatarPos - new Vector3(0, bodyHeight - snapUpHeight + rayHeightOffset, 0), moveVector), moveDist);

        if (legHit != null)
        {
            if (bestHit == null || (legHit.HitDistance < bestHit.HitDistance))
                bestHit = legHit;
        }

        return bestHit;
    }

    PointerRaycastResult GetIndividualRaycast(Ray ray, float moveDist) =>
        PointerIntersection.PointerRaycast(ray, Vector3.zero, viewCullingMask, moveDist, null, hit =>
    {
        return hit.gameObject?.GetComponent<SolidSurface>() == null;
    });

    bool CheckCapsuleAreaValid(Vector3 pos)
    {
        return Physics.OverlapCapsule(pos, pos - new Vector3(0, CameraData.DEFAULT_CAMERAHEIGHT, 0), 0.4f).Any(c => c.GetComponent<SolidSurface>() != null);
    }
}
