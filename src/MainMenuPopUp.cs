using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
 
/// <summary>
/// MainMenu. Enables and disables PopUp Dialogs
/// </summary>

public class MainMenuPopUp : MonoBehaviour
{
    [SerializeField]
    Text headingText;

    [SerializeField]
    Text instructionText;

    [SerializeField]
    Button positiveButton;

    [SerializeField]
    Button negativeButton;

    [SerializeField]
    GameObject Dialog;

    /// <summary>
    /// Set in Start, so it is null until the first instance has started.
    /// </summary>
    public static MainMenuPopUp instance;

    private void Start()
    {
        // The dialog always starts hidden, whatever its state in the scene.
        if (Dialog.activeSelf)
        {
            Dialog.SetActive(false);
        }

        // Destroy(this) removes only this component from the duplicate, not its GameObject.
        if (instance)
            Destroy(this);
        else
            instance = this;

        positiveButton.onClick.AddListener(()=>PositiveButtonCallBack());
        // ResetPopup clears both close listeners.
        negativeButton.onClick.AddListener(() => NegativeButtonCallBack());
    }

    /// <summary>
    /// 设置对话菜单详情
    /// </summary>
    public void SetPopUpDetails(string popUpName, string heading,string positiveButtonText,string negativeButtonText, string instruction,  Action positiveCall, Action negativeCall)
    {
        // Runs before new listeners are added so an earlier prompt's actions do not also fire.
        ResetPopup();//重置按钮的时间
        this.gameObject.name = popUpName;
        headingText.text = heading;
        instructionText.text = instruction;
        // Each button needs a Text child.
        positiveButton.GetComponentInChildren<Text>().text = positiveButtonText;
        negativeButton.GetComponentInChildren<Text>().text = negativeButtonText;
       

        // A null action falls back to simply closing the dialog.
        if (positiveCall != null)
            positiveButton.onClick.AddListener(()=> positiveCall.Invoke());
        else
            positiveButton.onClick.AddListener(()=>PositiveButtonCallBack());
     
        if (negativeCall != null)
            negativeButton.onClick.AddListener(()=> negativeCall.Invoke());
        else
            negativeButton.onClick.AddListener(() => NegativeButtonCallBack());
      
       
        Dialog.SetActive(true);
    }

    void PositiveButtonCallBack()
    {
        Dialog.SetActive(false);
    }

    void NegativeButtonCallBack()
    {
        Dialog.SetActive(false);
    }

    /// <summary>
    /// 重置对话框按钮时间
    /// </summary>
    public void ResetPopup()
    {
        
        // The close listeners from Start are gone after the first call, so a custom action leaves
        // the dialog open unless that action hides it.
        positiveButton.onClick.RemoveAllListeners();
        negativeButton.onClick.RemoveAllListeners();

    }


    /**********Showing User PopUps******/



    /// <summary>
    /// 去广告对话框
    /// </summary>
    public void RemoveAds(Action positiveCall)
    {
        SetPopUpDetails("去广告", "去广告", "确定", "取消", "你想去除全部广告吗？", positiveCall, null);
    }

    /// <summary>
    /// 解锁全部关卡对话框
    /// </summary>
    public void UnlockAll(Action positiveCall)
    {
        SetPopUpDetails("解锁全部", "解锁全部", "确定", "取消", "你想解锁全部关卡和武器吗？", positiveCall, null);
    }

    /// <summary>
    /// 私有策略对话框
    /// </summary>
    public void PrivcyPolicy(Action positiveCall)
    {
        SetPopUpDetails("私有策略", "私有策略", "确定", "取消", "你想查看私有策略吗？", positiveCall, null);
    }

    /// <summary>
    /// 私有策略对话框
    /// </summary>
    public void PrivcyPolicy()
    {
        PrivcyPolicy(null);
    }

    /// <summary>
    /// 更多游戏 对话框
    /// </summary>
    public void MoreGames(Action positiveCall)
    {
        SetPopUpDetails("更多游戏", "更多游戏", "确定", "取消", "你想看看更多游戏吗？", positiveCall, null);
    }

    /// <summary>
    /// 更多游戏 对话框
    /// </summary>
    public void MoreGames()
    {
        MoreGames(null);
    }

    /// <summary>
    /// 评价我们对话框
    /// </summary>
    public void Rateus(Action positiveCall)
    {
        SetPopUpDetails("评价我们", "评价我们", "确定", "取消", "你想评价我们吗？", positiveCall, null);
    }

    /// <summary>
    /// 评价我们对话框
    /// </summary>
    public void Rateus()
    {
        Rateus(null);
    }

    /// <summary>
    /// 退出对话框
    /// </summary>
    public void Exit(Action positiveCall)
    {
        SetPopUpDetails("退出", "退出", "确定", "取消", "确定退出游戏吗?", positiveCall, null);
    }

    /// <summary>
    /// 观看视频广告
    /// </summary>
    public void WatchVideo(Action positiveCall)
    {
        SetPopUpDetails("观看视频", "观看视频", "好的", "取消", "观看视频免费获得100金币", positiveCall, null);
    }

    /// <summary>
    /// 双重奖励
    /// </summary>
    public void DoubleReward(Action positiveCall)
    {
        SetPopUpDetails("双倍奖励", "双倍奖励", "好的", "取消", "观看视频免费获得双倍奖励", positiveCall, null);
    }

    /// <summary>
    /// free  grenades
    /// </summary>
    public void FreeGrenades(Action positiveCall)
    {
        SetPopUpDetails("观看视频", "观看视频", "好的", "取消", "观看视频免费获得手榴弹", positiveCall, null);
    }
}
