/*
 * Renames its object to Manager and runs the shared Controller every frame. Its private one-string
 * methods, none called inside this class, take in game events as text. startGame fills the four
 * seat types and the local seat once per session, SetNextDice and SetNextPlane put one remote dice
 * roll or plane choice into OnlineBuffer, dropOut and toAI change one seat's type, and quit exits.
 */
using UnityEngine;
using Com.ModelManamger;
using Com.Controller;
using Com.Usertype.Online;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Operator : MonoBehaviour
{
    private Controller controller;
    void Start()
    {
        gameObject.name = "Manager";
        controller = Controller.GetInstance();
    }

    // Update is called once per frame
    void Update()
    {
        controller.run();
    }
    private bool startGame(string input)
    {
        Debug.Log("安卓传入的字符串"+input);
        // Any call after the first is ignored.
        if (Game_object.started)
        {
            return false;
        }
        // Input is four seat types, e.g. "1;2;0;2": a 2 anywhere makes the game online, and the
        // local seat is the last index holding 1, here 0, which in an online game also sets
        // judging.
        string[] strArr = input.Split(';');
        int type1 = int.Parse(strArr[0]);
        int type2 = int.Parse(strArr[1]);
        int type3 = int.Parse(strArr[2]);
        int type4 = int.Parse(strArr[3]);
        if (type1 == 2 || type2 == 2 || type3 == 2 || type4 == 2)
        {
            Game_object.online = true;
        }
        Debug.Log("online:"+Game_object.online);
        if (type1 == 1)
        {
            Game_object.whoAmI = 0;
        }
        if (type2 == 1)
        {
            Game_object.whoAmI = 1;
        }
        if (type3 == 1)
        {
            Game_object.whoAmI = 2;
        }
        if (type4 == 1)
        {
            Game_object.whoAmI = 3;
        }
        // If no seat is 1, whoAmI keeps its earlier value.
        Debug.Log("userNum:" + Game_object.whoAmI);
        Game_object.started = true;
        OnlineShow.setPlaneShowOrNot();
        ToAIClick.setAIShowOrNot();
        Debug.Log("Game_object.started:" + Game_object.started);
        Game_object.userType[0] = type1;
        Game_object.userType[1] = type2;
        Game_object.userType[2] = type3;
        Game_object.userType[3] = type4;
        OnlineShow.changePlane(Game_object.whoAmI);
        if(Game_object.online&&Game_object.whoAmI==0)
        {
            Game_object.judging = true;
        }
        return true;
    }
    private bool SetNextDice(string input)
    {
        Debug.Log("SetNextDice被调用");
        // Input is "seat;dice"; with whoAmI 0 and OnlineBuffer waiting on seat 2, "2;5" stores 5
        // and sets diceDone, and a second message is rejected until diceDone is cleared.
        string[] strArr = input.Split(';');
        int userNumTemp = int.Parse(strArr[0]);
        int diceNumTemp = int.Parse(strArr[1]);
        if(userNumTemp == Game_object.whoAmI)
        {
            return false;
        }
        if(OnlineBuffer.userNum != userNumTemp)
        {
            return false;
        }
        if(OnlineBuffer.diceDone == true)
        {
            return false;
        }
        OnlineBuffer.diceNum = diceNumTemp;
        OnlineBuffer.diceDone = true;
        return true;
    }
    private bool SetNextPlane(string input)
    {
        Debug.Log("SetNextPlane被调用");
        // Same checks as SetNextDice but for the plane choice: the local seat, an unexpected seat
        // or an already set planeDone all return false.
        string[] strArr = input.Split(';');
        int userNumTemp = int.Parse(strArr[0]);
        int planeNumTemp = int.Parse(strArr[1]);
        if (userNumTemp == Game_object.whoAmI)
        {
            return false;
        }
        if (OnlineBuffer.userNum != userNumTemp)
        {
            return false;
        }
        if (OnlineBuffer.planeDone == true)
        {
            return false;
        }
        OnlineBuffer.planeNum = planeNumTemp;
        OnlineBuffer.planeDone = true;
        return true;
    }
    //玩家掉线时被调用
    private bool dropOut(string input)
    {
        int pos = int.Parse(input);
        //如果掉线的是自己，则返回false，发生在自己点击中断游戏时（实际没有掉线）
        if(pos == Game_object.whoAmI)
        {
            return false; 
        }
        //如果掉线的玩家是真人，则改为中断游戏，否则返回false.
        //发生在已经切换为AI的玩家中断游戏时，每个人的应用均会先替换为真人，再替换为中断
        if(Game_object.userType[pos] == 1)
        {
            return false;
        }
        //将掉线的玩家改为中断游戏
        Game_object.userType[pos] = 3;
        return true;
    }
    //玩家离线时被调用
    private bool toAI(string input)
    {
        // Only a seat of type 2 is switched to 0; any other type leaves the seat unchanged.
        int pos = int.Parse(input);
        //如果调用的用户不是真人，返回false
        if(Game_object.userType[pos] != 2)
        {
            return false;
        }
        Game_object.userType[pos]=0;
        return true;
    }
    private void quit(string input)
    {
        // The input text is not used.
        Application.Quit();
    }
}
