/*
 * On click, hands this object's plane number to the manual buffer, but only once a roll is
 * buffered and while play isn't blocked.
 */
using UnityEngine;
using Com.ModelManamger;
public class PlaneClick : MonoBehaviour
{
    /// <summary>
    /// Set per object by the host, 0 to 3.
    /// </summary>
    public int planeNum;
    public void Click()
    {
        if (Game_object.blocked || !ManualBuffer.diceDone)
        {
            return;
        }
        ManualBuffer.planeNum = planeNum;
        ManualBuffer.planeDone = true;
    }
}
