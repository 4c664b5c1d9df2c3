/*
 * Rolls a die on click, storing 1 to 6 in the manual buffer, because Range excludes 7. Nothing
 * happens while play is blocked or a roll is already waiting.
 */
using UnityEngine;
using Com.ModelManamger;
public class DiceClick : MonoBehaviour
{
    public void Click()
    {
        if (Game_object.blocked || ManualBuffer.diceDone)
        {
            return;
        }
        ManualBuffer.diceNum = Random.Range(1, 7);
        ManualBuffer.diceDone = true;
    }
}
