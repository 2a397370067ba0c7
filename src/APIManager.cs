/*
 * Keeps DataBase's static fields and InitManager's ally roster in step with the server through
 * GameServer's calls. Loading is a coroutine that polls the sign-in flag once per frame, then runs
 * the identity and load calls through Retry, which gets each answer back because the lambda it
 * calls assigns that answer. The steps only go forward: a null answer ends the coroutine, so
 * lastAPICallIsOk turns true only after the save was applied. Posting is one synchronous call with
 * no retries, and its outcome overwrites lastAPICallIsOk.
 */
using System;
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Talks to the game's server. In Inicio, once the sign-in is made, it asks for the player's
/// token, then loads the player's save into DataBase and the ally roster; the loading bar waits on
/// the flags it sets. In the Lobby it posts the same state back. A player with no save keeps the
/// game's own defaults.
/// </summary>
public class APIManager : MonoBehaviour
{
    /// <summary>
    /// Retries after the first failed call, so a call that keeps failing is made maxRetries + 1
    /// times (4 with the default 3).
    /// </summary>
    public int maxRetries = 3;
    public float retryDelay = 1f;

    void Start()
    {
        if (SceneManager.GetActiveScene().name == "Inicio")
        {
            StartCoroutine(LoadPlayer());
        }
    }

    public bool IsThereInternetConnection()
    {
        return Application.internetReachability != NetworkReachability.NotReachable;
    }

    IEnumerator LoadPlayer()
    {
        // There is no timeout: until the sign-in flag is set, this yields every frame and nothing
        // below runs.
        while (!DataBase.appleLoginIsMade)
        {
            yield return null;
        }
        // Cleared first so that every early exit below leaves it false.
        DataBase.lastAPICallIsOk = false;
        yield return StartCoroutine(Retry(() => DataBase.identityToken = GameServer.Identity(DataBase.playerName)));
        // All tries failed, so stop without setting lastIdentityCallIsMade or
        // waitUntilAPICallIsMade.
        if (DataBase.identityToken == null) yield break;
        DataBase.playerToken = DataBase.identityToken;
        DataBase.lastIdentityCallIsMade = true;

        string save = null;
        yield return StartCoroutine(Retry(() => save = GameServer.Load(DataBase.playerToken)));
        if (save == null) yield break;
        // Set as soon as the server answered, before Apply, even when the answer is empty.
        DataBase.waitUntilAPICallIsMade = true;
        if (save != "")
        {
            Apply(JsonUtility.FromJson<PlayerSave>(save));
        }
        DataBase.lastAPICallIsOk = true;
    }

    /// <summary>
    /// Calls the server until it answers, retrying maxRetries times; DataBase.getApiRetries counts
    /// the failed calls.
    /// </summary>
    IEnumerator Retry(Func<string> call)
    {
        DataBase.getApiRetries = 0;
        // call() runs before the count check, and the post-increment counts even the last failure.
        // With maxRetries 3 and no answer, there are 4 calls and 3 waits, and getApiRetries ends
        // at 4. An answer on the third call stops the loop with getApiRetries at 2.
        while (call() == null && DataBase.getApiRetries++ < maxRetries)
        {
            yield return new WaitForSeconds(retryDelay);
        }
    }

    /// <summary>
    /// Saves the player's state to the server.
    /// </summary>
    public void ForcePostOnLobby()
    {
        // The DataBase arrays go in as they are and are written to JSON at once below. Allies are
        // sorted by Id so the JSON does not depend on the roster's order.
        PlayerSave save = new PlayerSave
        {
            currency = DataBase.currency,
            questCompleted = DataBase.questCompleted,
            questInt = DataBase.questInt,
            levelCompleted = DataBase.levelCompleted,
            allySlotId = DataBase.allySlotId,
            alliesEquiped = DataBase.alliesEquiped,
            allyLeader = DataBase.allyLeader,
            questActiveNum = DataBase.questActiveNum,
            dqid = DataBase.dqid,
            dqint = DataBase.dqint,
            dqc = DataBase.dqc,
            dof = DataBase.dof,
            muteSFX = DataBase.muteSFX,
            muteBGM = DataBase.muteBGM,
            dco = DataBase.dco,
            allies = InitManager.allyRoster.OrderBy(p => p.Id).Select(p => new AllySave
            {
                Id = p.Id,
                Level = p.Level,
                Experience = p.Experience,
                AscensionLvl = p.AscensionLvl,
                LevelSpell1 = p.LevelSpell1,
                LevelSpell2 = p.LevelSpell2,
                LevelSpell3 = p.LevelSpell3
            }).ToArray()
        };
        // Tried once, so a refusal leaves lastAPICallIsOk false.
        DataBase.lastAPICallIsOk = GameServer.Save(DataBase.playerToken, JsonUtility.ToJson(save));
    }

    /// <summary>
    /// Arrays are filled in place, so DataBase keeps its own arrays and their lengths; single
    /// values are overwritten. Allies are matched by Id: a saved Id not in the roster is skipped, a
    /// roster ally missing from the save keeps its values, and with a duplicate Id the later entry
    /// wins.
    /// </summary>
    void Apply(PlayerSave save)
    {
        Copy(save.currency, DataBase.currency);
        Copy(save.questCompleted, DataBase.questCompleted);
        Copy(save.questInt, DataBase.questInt);
        Copy(save.levelCompleted, DataBase.levelCompleted);
        Copy(save.allySlotId, DataBase.allySlotId);
        Copy(save.alliesEquiped, DataBase.alliesEquiped);
        DataBase.allyLeader = save.allyLeader;
        DataBase.questActiveNum = save.questActiveNum;
        DataBase.dqid = save.dqid;
        DataBase.dqint = save.dqint;
        DataBase.dqc = save.dqc;
        DataBase.dof = save.dof;
        DataBase.muteSFX = save.muteSFX;
        DataBase.muteBGM = save.muteBGM;
        DataBase.dco = save.dco;
        foreach (AllySave saved in save.allies ?? new AllySave[0])
        {
            Ally ally = InitManager.allyRoster.Where(p => p.Id == saved.Id).FirstOrDefault();
            if (ally == null) continue;
            ally.Level = saved.Level;
            ally.Experience = saved.Experience;
            ally.AscensionLvl = saved.AscensionLvl;
            ally.LevelSpell1 = saved.LevelSpell1;
            ally.LevelSpell2 = saved.LevelSpell2;
            ally.LevelSpell3 = saved.LevelSpell3;
        }
    }

    static void Copy(int[] saved, int[] into)
    {
        // Copies the shorter length: 5 saved values into an array of 8 fill [0..4] and leave
        // [5..7], while 10 into 8 drop the last 2. A null saved array changes nothing.
        if (saved != null) Array.Copy(saved, into, Math.Min(saved.Length, into.Length));
    }

    /// <summary>
    /// Field names are the JSON keys, so renaming one makes older saves lose that value. A missing
    /// int reads as 0, and Apply then writes that 0 into DataBase.
    /// </summary>
    [Serializable]
    public class PlayerSave
    {
        public int[] currency, questCompleted, questInt, levelCompleted, allySlotId, alliesEquiped;
        public int allyLeader, questActiveNum, dqid, dqint, dqc, dof;
        public bool muteSFX, muteBGM, dco;
        public AllySave[] allies;
    }

    [Serializable]
    public class AllySave
    {
        public int Id, Level, Experience, AscensionLvl, LevelSpell1, LevelSpell2, LevelSpell3;
    }
}
