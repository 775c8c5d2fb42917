/*
 * Turns simple game commands into actions on one ObjBehavior, but only while the state machine's
 * current state is exactly State_gaming. Rebirth sends an idle object into battle. Operate moves
 * it and fires the dash or whirlwind skill when the matching button is released.
 */
using UnityEngine;
using peldevio.fsm;
using UnityEngine;
using peldevio.uiframevalrora;
using FixedMath;

namespace peldevio.toywar
{
    public class ObjInput
    {
        ObjBehavior mOB;
        /// <summary>
        /// Last seen button states, used to detect release edges across successive commands.
        /// </summary>
        bool mLastS0;
        FixedMath.Vector2F mLastV0;
        bool mLastS1;
        FixedMath.Vector2F mLastV1;

        static readonly FixedMath.Fix32 mSkillSqr = FixedMath.Fix32.OneTenth;

        public ObjInput(ObjBehavior ob)
        {
            mOB = ob;
        }

        public void OnInput(ioGameSimpleCommand cmd)
        {

            StateBase _state = StateManager.Instance.getCurrentState();
            // This is an exact type comparison, so a subclass of State_gaming does not count.
            if (_state.GetType () == typeof(State_gaming))
            {
                State_gaming _stateGame = (State_gaming)_state;
			
                switch (cmd.mType)
                {
                    case ioGameSimpleCommand.EType.Rebirth:
				
                        if (mOB.state.state == ObjBehavior.EState.None) {
                            // A missing _obj only raises an error notice; the state change below
                            // still happens.
                            if (mOB._obj == null) {
                                CtrlManager.OpenWindow("NoticeView", null);
                                NoticeViewStruct data = new NoticeViewStruct();
                                data.type = (int)peldevio.uiframevalrora.NoticeView.Type.NONE;
                                data.text = "No _obj: " + mOB.UID;
                                data.title = "Error";
                                GameMessage msg = GameMessageManager.GetMessage(ClientMsg.CLOSE_NOTICE_VIEW, data);
                                GameMessageManager.ExecuteMsg(msg);
                            }
                            mOB.ChangeState(ObjBehavior.EState.OnBattleStart);
                            // Clears the button history so a button held before rebirth cannot
                            // fire on the first Operate.
                            mLastS0 = false;
                            mLastS1 = false;
                        }
                        break;

			
                    case ioGameSimpleCommand.EType.Operate:
                        if (mOB.state.IsOnBattle ()) {
                            mOB.doTransform (cmd.mMove);


                            // dash按钮一旦抬起则dash
                            if (mLastS0 && !cmd.mS0) {
                                mOB.DashWithDir ();
                            } 
                            mLastS0 = cmd.mS0;

                            // 旋风斩按钮一旦抬起则施放
                            if (mLastS1 && !cmd.mS1) {
                                mOB.WindChop ();
                            }
                            mLastS1 = cmd.mS1;

                        }
                        break;
                }


            }
        }
    }
}
