using UnityEngine;
using Com.ModelManamger;
public class ToManualClick : MonoBehaviour
{
    public static GameObject toManual;
    // Start is called before the first frame update
    void Start()
    {
        // ToAIClick uses this static reference, so "ToManual" must be active at Start.
        toManual = GameObject.Find("ToManual");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// This reverses ToAIClick.Click: the seat returns to human (1), blocked is cleared, and only
    /// to-AI shows.
    /// </summary>
    public void Click()
    {
        Debug.Log("toManual");
        Game_object.userType[Game_object.whoAmI] = 1;
        Game_object.blocked = false;
        ToAIClick.toAI.SetActive(true);
        toManual.SetActive(false);
    }
}
