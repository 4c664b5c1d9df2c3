/*
 * Holds a remote player's roll and plane choice with Done flags, plus the seat to play, set on
 * each new roll.
 */
namespace Com.Usertype.Online
{
    public class OnlineBuffer
    {
        public static int userNum = 0;
        public static int diceNum = 0;
        public static bool diceDone = false;
        public static int planeNum = 0;
        public static bool planeDone = false;
    }
}
