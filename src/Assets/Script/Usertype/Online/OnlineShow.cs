/*
 * Looks up the four Marker objects at Start, then shows or hides them: all together with online
 * mode, or only the one for a given seat.
 */
using UnityEngine;
using Com.ModelManamger;
namespace Com.Usertype.Online
{
    public class OnlineShow : MonoBehaviour
    {
        public static GameObject[] planes = new GameObject[4];
        void Start()
        {
            for (int i = 0; i < 4; i++)
            {
                // Find skips inactive objects, so this lookup needs the markers still shown.
                planes[i] = GameObject.Find("Marker" + i);
            }
        }
        public static void setPlaneShowOrNot()
        {
            foreach (GameObject plane in planes)
            {
                plane.SetActive(Game_object.online);
            }
        }
        /// <summary>
        /// E.g. changePlane(2) while online shows only Marker2; offline it hides all four.
        /// </summary>
        public static void changePlane(int n)
        {
            for (int i = 0; i < 4; i++)
            {
                planes[i].SetActive(Game_object.online && i == n);
            }
        }
    }
}
