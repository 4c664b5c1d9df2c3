/*
 * Static game state shared by the controller, the click handlers and the online display: whether
 * play started, online mode, this device's seat, input blocking, each seat's type and every
 * plane's position.
 */
namespace Com.ModelManamger
{
    public class Game_object
    {
        public static bool started = false;
        public static bool online = false;
        public static int whoAmI = 0;
        public static bool blocked = false;
        public static bool judging = false;
        //0 AI，1 本机玩家，2 联网玩家，3 中断
        public static int[] userType = new int[4];
        //离起点的步数，-1 机库，56 终点
        public static int[,] planePos = { { -1, -1, -1, -1 }, { -1, -1, -1, -1 }, { -1, -1, -1, -1 }, { -1, -1, -1, -1 } };
    }
}
