/*
 * Holds the local player's latest roll and plane choice; each Done flag marks its value as
 * waiting.
 */
namespace Com.ModelManamger
{
    public class ManualBuffer
    {
        public static int diceNum = 0;
        public static bool diceDone = false;
        public static int planeNum = 0;
        public static bool planeDone = false;
    }
}
