using UnityEngine;

/// <summary>
/// The Lobby's quest board. A quest goes 0 (not started) → 1 (started, GameQuestBehaviour and the
/// menus count it) → 2 (done, reward waiting) → 3 (claimed). Only one quest is active at a time
/// (DataBase.questActiveNum). The daily quest (DataBase.dqid, one of GameQuestBehaviour's daily
/// cases 1 to 35) is active while dqc is 1 and done at 2.
/// </summary>
public class QuestBehaviour : MonoBehaviour
{
    public Animator animTablon;
    /// <summary>
    /// [0] the board at rest, [1] a reward waiting to be claimed.
    /// </summary>
    public RuntimeAnimatorController[] animatorTablon;
    public GameObject questSelector;
    [HideInInspector]
    public int realmSelected;

    void Start()
    {
        if (DataBase.dqc == 0)
        {
            NewDailyQuest();
        }
        ActuTablon();
    }

    public void OpenQuestSelector(int realm)
    {
        realmSelected = realm;
        questSelector.SetActive(true);
    }

    public void CloseQuestSelector()
    {
        questSelector.SetActive(false);
    }

    /// <summary>
    /// Starts a quest, unless it was already started or another quest is still in progress.
    /// </summary>
    public void StartQuest(int num)
    {
        if (DataBase.questCompleted[num] != 0 || DataBase.questCompleted[DataBase.questActiveNum] == 1) return;
        DataBase.questCompleted[num] = 1;
        DataBase.questActiveNum = num;
    }

    public void ClaimQuest(int num)
    {
        if (DataBase.questCompleted[num] != 2) return;
        DataBase.questCompleted[num] = 3;
        ActuTablon();
    }

    /// <summary>
    /// A finished daily quest is claimed and the next one begins.
    /// </summary>
    public void ClaimDailyQuest()
    {
        if (DataBase.dqc != 2) return;
        NewDailyQuest();
        ActuTablon();
    }

    void NewDailyQuest()
    {
        DataBase.dqid = Random.Range(1, 36);
        DataBase.dqc = 1;
        DataBase.dqint = 0;
    }

    void ActuTablon()
    {
        bool rewardWaiting = DataBase.dqc == 2;
        for (int i = 0; i < DataBase.questCompleted.Length; i++)
        {
            if (DataBase.questCompleted[i] == 2) rewardWaiting = true;
        }
        animTablon.runtimeAnimatorController = animatorTablon[rewardWaiting ? 1 : 0];
    }
}
