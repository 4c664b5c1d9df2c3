/*
 * Holds the ToAI toggle, found by name in Start, and keeps at most one of it and ToManualClick's
 * toggle visible: offline both stay hidden, online the ToAI one appears, and clicking it sets the
 * local seat to type 0, sets blocked and shows the manual toggle.
 */
using UnityEngine;
using Com.ModelManamger;
public class ToAIClick : MonoBehaviour
{
    public static GameObject toAI;
    // Start is called before the first frame update
    void Start()
    {
        toAI = GameObject.Find("ToAI");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public static void setAIShowOrNot()
    {
        if(!Game_object.online)
        {
            toAI.SetActive(false);
            ToManualClick.toManual.SetActive(false);
        }
        else
        {
            toAI.SetActive(true);
            ToManualClick.toManual.SetActive(false);
        }
    }
    public void Click()
    {
        Debug.Log("toAI");
        Game_object.userType[Game_object.whoAmI] = 0;
        Game_object.blocked = true;
        ToManualClick.toManual.SetActive(true);
        toAI.SetActive(false);
    }
}
