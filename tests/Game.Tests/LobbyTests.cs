/*
 * Exercises each Lobby feature on a new player made by ToLobby. Each test sends menu commands
 * through Play.Do and checks the printed screen and the DataBase statics. Settings such as
 * GAME_OFFLINE, GAME_LANGUAGE and GAME_CENTER_USER are switched only inside Play.With, which puts
 * them back afterwards. A few tests reload Lobby with Play.Load, which keeps the statics, to see
 * state that is only read when the scene starts.
 */
using System.Linq;
using UnityEngine.Purchasing;
using Xunit;

public class LobbyTests
{
    [Fact]
    public void MenusOpenOneAtATimeAndHomeClosesThem()
    {
        Play.ToLobby();
        Assert.Contains("ButtonsManager.menus[3]: shown", Play.Do("ButtonsManager.OpenMenu 3"));
        string screen = Play.Do("ButtonsManager.OpenMenu 0");
        Assert.Contains("ButtonsManager.menus[3]: hidden", screen);
        Assert.Contains("ButtonsManager.menus[0]: shown", screen);
        Assert.Contains("ButtonsManager.menus[0]: hidden", Play.Do("ButtonsManager.ButtonHome"));
        // While offline, opening menu 2 prints nothing at all, so the screen is left as it was.
        Play.With("GAME_OFFLINE", "1", () => Assert.Equal("", Play.Do("ButtonsManager.OpenMenu 2")));
        // Calling ActuLvlSpells 0 straight from the Lobby makes the engine print output that
        // starts with "error:".
        Assert.StartsWith("error:", Play.Do("MenuAlliesManager.ActuLvlSpells 0"));
    }

    [Fact]
    public void TheInventoryShowsEachCurrencyAndItsInfoInTheSystemLanguage()
    {
        Play.ToLobby();
        DataBase.currency[21] = 7;
        Assert.Contains("MenuInventario.currencyText[21]: \"7\"", Play.Do("ButtonsManager.OpenMenu 3"));
        Assert.Contains("MenuInventario.textTitulo: \"Gold\"", Play.Do("MenuInventario.OpenInfoCurrency 0"));
        // The same call prints a different title once only GAME_LANGUAGE changes, so the text is
        // looked up each time the info opens.
        Play.With("GAME_LANGUAGE", "Spanish", () => Assert.Contains("MenuInventario.textTitulo: \"Oro\"", Play.Do("MenuInventario.OpenInfoCurrency 0")));
        Assert.Contains("MenuInventario.m_infoCurrency: hidden", Play.Do("ButtonsManager.ButtonHome"));
    }

    [Fact]
    public void SummoningSpendsGemsAndAddsTheAllyOnce()
    {
        Play.ToLobby();
        Play.Do("ButtonsManager.OpenMenu 2", "InvocationManager.ButtonInvocationTutorial 0", "InvocationManager.ButtonInvocationTutorial 0");
        // The second tutorial summon does not add a second copy of ally 2: exactly one slot holds
        // that Id.
        Assert.Equal(1, DataBase.allySlotId.Count(id => id == 2));

        // owned counts the non-zero entries of allySlotId, taking 0 as an empty slot.
        int gems = DataBase.currency[1], owned = DataBase.allySlotId.Count(id => id != 0);
        Play.Do("InvocationManager.ButtonInvocation 0");
        Assert.Equal(gems - 5, DataBase.currency[1]);
        // A single summon costs 5 gems. It may add no new slot, for example when the ally drawn is
        // already owned, so the count may stay the same or grow by one.
        Assert.InRange(DataBase.allySlotId.Count(id => id != 0), owned, owned + 1);

        // With 25 gems the five-summon costs all 25, while 24 leaves the balance untouched; in the
        // same way 4 is too little for a single summon. Too small a balance spends nothing.
        DataBase.currency[1] = 25;
        Play.Do("InvocationManager.ButtonInvocationx5");
        Assert.Equal(0, DataBase.currency[1]);
        DataBase.currency[1] = 24;
        Play.Do("InvocationManager.ButtonInvocationx5");
        Assert.Equal(24, DataBase.currency[1]);
        DataBase.currency[1] = 4;
        Play.Do("InvocationManager.ButtonInvocation 0");
        Assert.Equal(4, DataBase.currency[1]);
        Assert.Contains("InvocationManager.bannerImg: sprite", Play.Do("InvocationManager.SelectBanner true"));
    }

    [Fact]
    public void TheShopSpendsGoldOnRunItemsAndResetRefundsIt()
    {
        Play.ToLobby();
        int gold = DataBase.currency[0];
        // Buying run item 1 takes 100 of currency 0 and puts the item in the first run slot.
        Play.Do("ButtonsManager.OpenMenu 6", "MenuBuyItemsManager.Items 1");
        Assert.Equal(gold - 100, DataBase.currency[0]);
        Assert.Equal(1, InitManager.items[0].Id);
        // Closing the shop undoes the purchase: the full 100 comes back and the slot is empty
        // again.
        Play.Do("ButtonsManager.CloseMenu 6");
        Assert.Equal(gold, DataBase.currency[0]);
        Assert.Null(InitManager.items[0]);
    }

    [Fact]
    public void TheDailyChestIsRolledOnceAndItsRewardAccepted()
    {
        Play.ToLobby();
        Play.Do("ButtonsManager.OpenMenu 5");
        // Opening menu 5 rolls the chest once and stores the roll, 1 to 100, in questInt[0].
        int roll = DataBase.questInt[0];
        Assert.InRange(roll, 1, 100);
        // Running the generator again keeps the stored roll, so reopening cannot reroll the chest.
        Play.Do("DailyChestManager.GeneradorCofre");
        Assert.Equal(roll, DataBase.questInt[0]);
        int gold = DataBase.currency[0];
        Assert.Contains("DailyChestManager.objRewardChest: shown", Play.Do("DailyChestManager.ButtonChest"));
        Play.Do("DailyChestManager.AcceptReward");
        // The roll picks the reward band: 1–70 gives 250, 71–90 gives 500 and 91–100 gives 1000. A
        // roll of 80, for example, adds 500 to currency 0.
        Assert.Equal(gold + (roll <= 70 ? 250 : roll <= 90 ? 500 : 1000), DataBase.currency[0]);
    }

    [Fact]
    public void OptionsMuteCreditsAndUserName()
    {
        // The result of ToLobby is passed out of With, so the Lobby's first screen can be checked
        // after the user setting has been put back.
        string screen = Play.With("GAME_CENTER_USER", "Ana", () => Play.ToLobby());
        Assert.Contains("MenuOpcionesManager.username: \"#Ana\"", screen);
        // The first press mutes the music and shows spriteAudio[0]. A second press unmutes it
        // without touching the effects setting.
        Assert.Contains("MenuOpcionesManager.bgmImg: sprite MenuOpcionesManager.spriteAudio[0]", Play.Do("MenuOpcionesManager.MuteBgm"));
        Assert.True(DataBase.muteBGM);
        Play.Do("MenuOpcionesManager.MuteBgm", "MenuOpcionesManager.MuteSfx");
        Assert.False(DataBase.muteBGM);
        Assert.True(DataBase.muteSFX);
        Assert.Contains("MenuOpcionesManager.m_Creditos: shown", Play.Do("MenuOpcionesManager.OpenCredits"));
    }

    [Fact]
    public void TheRatePromptAppearsAfterFiveClearsAndPaysOnce()
    {
        Play.ToLobby();
        DataBase.levelCompleted[1] = 7;
        DataBase.levelCompleted[2] = 4;
        // levelCompleted counts of 7 and 4 are enough for the prompt. Play.Load reloads Lobby
        // without a reset, so the check runs when the scene starts.
        Assert.Contains("MenuRateManager.m_Rate: shown", Play.Load("Lobby"));
        int gems = DataBase.currency[1];
        Play.Do("MenuRateManager.ButtonRate");
        // Rating sets questCompleted[149] to 2 and adds 25 gems. On the next load that mark keeps
        // the prompt from coming back.
        Assert.Equal((2, gems + 25), (DataBase.questCompleted[149], DataBase.currency[1]));
        Assert.DoesNotContain("m_Rate", Play.Load("Lobby"));
    }

    [Fact]
    public void PatchNotesFollowTheSystemLanguage()
    {
        Assert.Contains("MenuPatchNotes.notasENG: shown", Play.ToLobby());
        Play.With("GAME_LANGUAGE", "Spanish", () => Assert.Contains("MenuPatchNotes.notasESP: shown", Play.Load("Lobby")));
    }

    [Fact]
    public void TheTutorialStepsThroughItsTexts()
    {
        string screen = Play.ToLobby();
        Assert.Contains("TutorialManager.m_Tutorial: shown", screen);
        Assert.Contains("TutorialManager.textTutorial: \"Here you can organize your allies' team.\"", Play.Do("TutorialManager.EventoTutorial"));
        // One step shows the team text, and 22 more steps finish the tutorial and open the quest
        // selector.
        Assert.Contains("QuestBehaviour.questSelector: shown", Play.Do(Enumerable.Repeat("TutorialManager.EventoTutorial", 22).ToArray()));
    }

    [Fact]
    public void TheQuestBoardStartsOneQuestAtATimeAndClaimsItsReward()
    {
        Play.ToLobby();
        Assert.Equal(1, DataBase.dqc);
        // The first Lobby sets the daily quest counter to 1 and draws a daily quest Id from 1 to
        // 35.
        Assert.InRange(DataBase.dqid, 1, 35);
        // Quest 2 does not start while quest 1 is running: one quest is active and quest 2 stays
        // at 0.
        Play.Do("QuestBehaviour.OpenQuestSelector 1", "QuestBehaviour.StartQuest 1", "QuestBehaviour.StartQuest 2");
        Assert.Equal((1, 1, 0), (DataBase.questActiveNum, DataBase.questCompleted[1], DataBase.questCompleted[2]));

        // In questCompleted, 0 means untouched, 1 started, 2 done but not claimed and 3 claimed.
        // The test fakes a finished quest and a daily counter of 2, then reloads Lobby so the
        // board reads them.
        DataBase.questCompleted[1] = 2;
        DataBase.dqc = 2;
        Play.Load("Lobby");
        // The board uses animator 1 while a reward is waiting and goes back to animator 0 once
        // both are claimed.
        Assert.Equal("QuestBehaviour.animatorTablon[1]", Play.Find<QuestBehaviour>().animTablon.runtimeAnimatorController.name);
        Play.Do("QuestBehaviour.ClaimQuest 1", "QuestBehaviour.ClaimDailyQuest", "QuestBehaviour.StartQuest 2");
        // Once claimed, quest 1 moves to 3, the daily counter returns to 1 with dqint at 0, and
        // quest 2 can now start.
        Assert.Equal((3, 1, 0, 2), (DataBase.questCompleted[1], DataBase.dqc, DataBase.dqint, DataBase.questActiveNum));
        Assert.Equal("QuestBehaviour.animatorTablon[0]", Play.Find<QuestBehaviour>().animTablon.runtimeAnimatorController.name);
    }

    [Fact]
    public void ChoosingAMapAndADifficultyStartsTheRun()
    {
        Play.ToLobby();
        // Choosing a difficulty before any map does nothing, and no scene change is printed.
        Assert.DoesNotContain("scene Map", Play.Do("SelecMapManager.SelectDifficulty 1"));
        Assert.Contains("SelecMapManager.infoMap: shown", Play.Do("SelecMapManager.SelectMap 21"));
        Assert.Contains("scene Map", Play.Do("SelecMapManager.SelectDifficulty 1"));
        Assert.Equal((21, 21, "Normal"), (SelecMapManager.mapSelectedNum, DataBase.mapID, DataBase.difficulty));
    }

    [Fact]
    public void TheNoAdsBadgeShowsOnlyWithAReceipt()
    {
        Play.ToLobby();
        Assert.DoesNotContain("adsUnlocked", Play.Do("ButtonsManager.OpenMenu 5"));
        // The finally block takes the receipt back even if the check fails, so later tests start
        // without it.
        UnityPurchasing.GiveReceipt(IAPController.PRODUCT_NO_ADS);
        try { Assert.Contains("ButtonsManager.adsUnlocked: shown", Play.Do("ButtonsManager.OpenMenu 5")); }
        finally { UnityPurchasing.GiveReceipt(IAPController.PRODUCT_NO_ADS, false); }
    }
}
