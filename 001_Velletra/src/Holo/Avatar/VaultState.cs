/*
 * On entry, turns off the avatar's base collider and switches the avatar to vault movement; exit
 * and per-frame update do nothing.
 */
using Holo.Avatar;
using UnityEngine;


namespace Holo.Avatar
{
    public class VaultState : State
    {
        public override void EnterState()
        {
            avatar.baseColl.enabled = false;
            avatar.ChangeMovementType(States.vault);
        }

        public override void ExitState()
        {

        }

        public override void UpdateState()
        {

        }
    }
}
