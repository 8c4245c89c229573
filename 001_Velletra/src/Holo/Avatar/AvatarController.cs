using System.Linq;
using UnityEngine;

namespace Holo.Avatar
{
    /// <summary>
    /// An avatar: its base collider, the movement type it is in (none until a state picks one) and
    /// the state it runs, which it updates every frame. Its base collider meeting an Obstacle starts a vault.
    /// </summary>
    public class AvatarController : MonoBehaviour
    {
        public Collider baseColl;

        public States? MovementType { get; private set; }
        public State CurrentState { get; private set; }

        public void ChangeMovementType(States movementType)
        {
            MovementType = movementType;
        }

        /// <summary>Exits the current state, then enters the new one.</summary>
        public void ChangeState(State state)
        {
            CurrentState?.ExitState();
            CurrentState = state;
            state.avatar = this;
            state.EnterState();
        }

        private void Update()
        {
            if (!(CurrentState is VaultState) && Physics.OverlapBox(baseColl.bounds.center, baseColl.bounds.extents).Any(c => c.GetComponent<Obstacle>() != null))
                ChangeState(new VaultState());
            CurrentState?.UpdateState();
        }
    }
}
