/*
 * Runs the turn loop one step per call to run. Each step first waits for the current seat's roll,
 * then for a plane choice. It then moves the plane, sends opponents' planes on the same square
 * home, and passes the turn. AI seats act at once, while manual and online seats read the static
 * buffers and wait while their Done flag is false. Seat types and plane positions are shared
 * through Game_object, and nextRoll clears the buffers so that input from an earlier roll is
 * dropped.
 */
using UnityEngine;
using Com.ModelManamger;
using Com.Usertype.Online;
namespace Com.Controller
{
    public class Controller
    {
        private static Controller instance = new Controller();
        /// <summary>
        /// turn is the seat to play, 0 to 3; dice 0 means this turn has no roll yet.
        /// </summary>
        private int turn = 0;
        private int dice = 0;
        private bool over = false;
        public static Controller GetInstance()
        {
            return instance;
        }
        public void run()
        {
            if (!Game_object.started || over)
            {
                return;
            }
            int type = Game_object.userType[turn];
            if (type == 3)
            {
                nextRoll(1);
            }
            else if (dice == 0)
            {
                // A manual or online seat with no roll buffered gives 0, so nothing happens until
                // a later call.
                dice = type == 0 ? Random.Range(1, 7) : type == 1 && ManualBuffer.diceDone ? ManualBuffer.diceNum : type == 2 && OnlineBuffer.diceDone ? OnlineBuffer.diceNum : 0;
                if (dice > 0)
                {
                    Debug.Log("user" + turn + " dice " + dice);
                    tell("SetNextDice", dice);
                }
            }
            else
            {
                movePlane(type);
            }
        }
        private void movePlane(int type)
        {
            //AI走第一架能走的飞机
            int plane = 0;
            while (plane < 4 && !canMove(plane))
            {
                plane++;
            }
            // No movable plane is only possible without a 6, so the turn passes.
            if (plane == 4)
            {
                nextRoll(1);
                return;
            }
            // AI takes the first movable plane; other seats take their buffered choice, or -1 when
            // none is waiting.
            plane = type == 0 ? plane : type == 1 && ManualBuffer.planeDone ? ManualBuffer.planeNum : type == 2 && OnlineBuffer.planeDone ? OnlineBuffer.planeNum : -1;
            ManualBuffer.planeDone = OnlineBuffer.planeDone = false;
            // An unmovable choice is dropped, and the same roll waits for a new choice.
            if (plane < 0 || !canMove(plane))
            {
                return;
            }
            int[,] pos = Game_object.planePos;
            int to = pos[turn, plane] < 0 ? 0 : pos[turn, plane] + dice;
            // Past 56 the plane bounces back, e.g. 54 plus 5 gives 59, stored as 53.
            pos[turn, plane] = to = to > 56 ? 112 - to : to;
            Debug.Log("user" + turn + " plane" + plane + " to " + to);
            tell("SetNextPlane", plane);
            //撞回别人的飞机
            for (int i = 0; i < 16; i++)
            {
                int user = i / 4, at = pos[user, i % 4];
                // Each seat's track is offset by 13 on a 52-square ring, e.g. seat 1 at 13 and
                // seat 2 at 0 both land on 26. Steps past 50 never collide.
                if (user != turn && to <= 50 && at >= 0 && at <= 50 && (at + 13 * user) % 52 == (to + 13 * turn) % 52)
                {
                    pos[user, i % 4] = -1;
                    Debug.Log("user" + user + " plane" + i % 4 + " back to hangar");
                }
            }
            // The sum reaches 224 only when all four planes are at 56.
            if (pos[turn, 0] + pos[turn, 1] + pos[turn, 2] + pos[turn, 3] == 4 * 56)
            {
                Debug.Log("user" + turn + " wins");
                over = true;
            }
            else
            {
                nextRoll(dice == 6 ? 0 : 1);
            }
        }
        private bool canMove(int plane)
        {
            int at = Game_object.planePos[turn, plane];
            // A hangar plane needs a 6; a plane at 56 can't move.
            return at < 0 ? dice == 6 : at < 56;
        }
        //新的一掷：6 点同一人再掷，否则换人
        private void nextRoll(int step)
        {
            // A step of 0 keeps the same seat after a 6.
            turn = (turn + step) % 4;
            dice = 0;
            OnlineBuffer.userNum = turn;
            OnlineBuffer.diceDone = ManualBuffer.diceDone = false;
            OnlineBuffer.planeDone = ManualBuffer.planeDone = false;
        }
        //联网时告诉安卓本机的走法
        private void tell(string method, int value)
        {
            if (Game_object.online && turn == Game_object.whoAmI)
            {
                // The value is sent as seat and number, e.g. "0;5".
                new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity").Call(method, turn + ";" + value);
            }
        }
    }
}
