/*
 * Shows each side's remaining balls as two rows of UI icons, reading the numbers from PlayerData.
 * Main_Balls fills the left row and Other_Balls the right. Remove deletes a ball number from both
 * lists; Refresh then redraws the rows. A side with no balls left shows a single 8 icon.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HitBalls : MonoBehaviour
{
    public List<Image> LeftBalls;
    public List<Image> RightBalls;

    /// <summary>
    /// RightBalls is indexed with LeftBalls' count, so it must have at least as many images.
    /// </summary>
    public void ShowAllBalls(bool isShow)
    {
        for (int i = 0; i < this.LeftBalls.Count; i++)
        {
            this.LeftBalls[i].gameObject.SetActive(isShow);
            this.RightBalls[i].gameObject.SetActive(isShow);
        }
    }

    /// <summary>
    /// List.Remove drops only the first match, so a number listed twice needs two calls.
    /// </summary>
    public void Remove(int ballNum)
    {
        if (Assets.Scripts.DB.PlayerData.Ins.Other_Balls.Contains(ballNum))
        {
            Assets.Scripts.DB.PlayerData.Ins.Other_Balls.Remove(ballNum);
        }
        if (Assets.Scripts.DB.PlayerData.Ins.Main_Balls.Contains(ballNum))
        {
            Assets.Scripts.DB.PlayerData.Ins.Main_Balls.Remove(ballNum);
        }
    }

    public void Refresh()
    {
        // In an online (Player) match, nothing is updated until IsFenQiu leaves -1, so the panels
        // keep their previous state.
        if (Assets.Scripts.DB.PlayerData.Ins.Type == Assets.Scripts.DB.PlayerData.FightType.Player && Assets.Scripts.DB.PlayerData.Ins.IsFenQiu == -1)
        {
            Debug.LogError("1v1未分球不更新显隐");
            return;
        }
        List<int> main_Balls = Assets.Scripts.DB.PlayerData.Ins.Main_Balls;
        List<int> other_Balls = Assets.Scripts.DB.PlayerData.Ins.Other_Balls;
        // An empty list means the side has cleared its balls, so only slot 0 is shown, with the 8
        // sprite; both rows need at least seven images.
        if (main_Balls.Count == 0)
        {
            this.LeftBalls[0].gameObject.SetActive(true);
            this.LeftBalls[0].sprite = LoadManager.Ins.LoadSprite("Textures/ui/8ball/player/8");
            for (int i = 1; i < 7; i++)
            {
                this.LeftBalls[i].gameObject.SetActive(false);
            }
        }
        else
        {
            // Only the first seven numbers are shown; for example [3, 5] shows sprites 3 and 5 in
            // slots 0 and 1 and hides slots 2 to 6.
            for (int j = 0; j < 7; j++)
            {
                if (j >= main_Balls.Count)
                {
                    this.LeftBalls[j].gameObject.SetActive(false);
                }
                else
                {
                    this.LeftBalls[j].gameObject.SetActive(true);
                    this.LeftBalls[j].sprite = LoadManager.Ins.LoadSprite("Textures/ui/8ball/player/" + main_Balls[j]);
                }
            }
        }
        if (other_Balls.Count == 0)
        {
            this.RightBalls[0].gameObject.SetActive(true);
            this.RightBalls[0].sprite = LoadManager.Ins.LoadSprite("Textures/ui/8ball/player/8");
            for (int k = 1; k < 7; k++)
            {
                this.RightBalls[k].gameObject.SetActive(false);
            }
        }
        else
        {
            for (int l = 0; l < 7; l++)
            {
                if (l >= other_Balls.Count)
                {
                    this.RightBalls[l].gameObject.SetActive(false);
                }
                else
                {
                    this.RightBalls[l].gameObject.SetActive(true);
                    this.RightBalls[l].sprite = LoadManager.Ins.LoadSprite("Textures/ui/8ball/player/" + other_Balls[l]);
                }
            }
        }
    }
}
