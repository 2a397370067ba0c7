/*
 * Plays battles in the Game scene end to end. ToBattle equips a party, shapes each catalogue ally
 * through a delegate, runs Lobby lines, picks map 1 on difficulty 0 and fills the four enemy slots
 * before Game loads. Each test then types skill calls, clicks and waits through Play, and checks
 * the printed screen lines and the static state in DataBase, InitManager, EnemyManager and
 * GuiBehaviour. Most also require Engine.errors to stay empty.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class GameTests
{
    /// <summary>
    /// Single throws when the id is missing from the catalogue or appears twice, so a wrong id
    /// fails the test at once.
    /// </summary>
    static Ally Roster(int id) => InitManager.allyRoster.Single(a => a.Id == id);

    /// <summary>
    /// A run on map 1 (Fácil) with the party given by ally ids, each made as the test needs, the
    /// Lobby lines run before the map is chosen, then the battle against the enemy ids given, as
    /// the map leaves them for the Game scene.
    /// </summary>
    static string ToBattle(int[] party, Action<Ally> make, string[] lobby, params int[] enemyIds)
    {
        Play.ToLobby();
        // CopyTo overwrites only the first party.Length slots of alliesEquiped; any later slots
        // keep what they held before.
        party.CopyTo(DataBase.alliesEquiped, 0);
        // The changes are made on the catalogue entries before the Lobby loads, so they are in
        // place when the run copies its allies.
        foreach (int id in party) make(Roster(id));
        Play.Load("Lobby");
        Play.Do(lobby);
        // "wait 0.1" is 0.1 / (1/30) = 3 frames, time for the map choice to settle before the
        // enemy slots are written.
        Play.Do("SelecMapManager.SelectMap 1", "SelecMapManager.SelectDifficulty 0", "wait 0.1");
        // Slots past the given ids are set to null; for example, ids 1, 3 fill slots 0 and 1 and
        // clear slots 2 and 3. Ids past the fourth are ignored.
        for (int i = 0; i < 4; i++)
            EnemyManager.enemies[i] = i < enemyIds.Length ? EnemyManager.enemyRoster.Single(e => e.Id == enemyIds[i]) : null;
        return Play.Load("Game");
    }

    /// <summary>
    /// The short form is a party of the Brute (ally 1) alone, with no Lobby lines.
    /// </summary>
    static string ToBattle(Action<Ally> make, params int[] enemyIds) => ToBattle(new[] { 1 }, make, new string[0], enemyIds);

    /// <summary>
    /// Min and max damage are both 100, so each hit deals a fixed amount. Accuracy 100 and 500 HP
    /// keep the outcome from resting on chance, and initiative 50 is above the 8 that enemy 3 has.
    /// </summary>
    static void Strong(Ally ally)
    {
        ally.Initiative = 50;
        ally.MinDamage = ally.MaxDamage = 100;
        ally.Accuracy = 100;
        ally.Hp = 500;
    }

    /// <summary>The Brute's first skill on enemy slot 0, then the battle runs on.</summary>
    static string Swipe(float wait = 4) => Play.Do("AllyBehaviour.Spell1", "click AllyBehaviour.charBtns[4]", "wait " + wait);

    [Fact]
    public void TheBattleStartsAfterThreeSecondsWithTheFastestFighter()
    {
        ToBattle(ally => { }, 1, 3);
        // 2.8 s is 84 frames, still short of the 90 frames of the three-second lead-in. The next
        // 0.3 s takes the count to 93.
        Assert.DoesNotContain("GuiBehaviour.gui", Play.Do("wait 2.8"));
        string screen = Play.Do("wait 0.3");
        Assert.Contains("GuiBehaviour.gui: shown", screen);
        Assert.Contains("TurnBehaviour.turnText: \"Turns: 1\"", screen);
        Assert.Contains("GuiBehaviour.enemiesHP[1]: \"10/10\"", screen);
        // Enemy 3 (initiative 8) goes first, then the Brute (2), then enemy 1 (1); the player
        // cannot act on an enemy's turn.
        Assert.Contains("GuiBehaviour.turnMarkers[5]: shown", screen);
        Assert.True(GuiBehaviour.notYourTurn);
        // An empty result means nothing on screen changed: the skill call is ignored while
        // notYourTurn is set.
        Assert.Equal("", Play.Do("AllyBehaviour.Spell1"));
        Assert.Contains("GuiBehaviour.activeName: \"Forest Brute\"", Play.Do("wait 3"));
        Assert.False(GuiBehaviour.notYourTurn);
        Swipe(1);
        // charBtns and turnMarkers number allies from 0 and enemy slots from 4. Index 4 is enemy
        // slot 0 (enemy 1), last in the order, so its marker shows after the Brute's turn.
        Assert.Contains("GuiBehaviour.turnMarkers[4]: shown", Play.Do("wait 1"));
        Assert.Empty(Engine.errors);
    }

    [Fact]
    public void EachClassUsesItsFirstSkillAndPassesTheTurn()
    {
        // STR, RNG, WIS and DEX against two bears.
        ToBattle(new[] { 1, 2, 3, 4 }, ally => { ally.Hp = 500; ally.Accuracy = 100; }, new string[0], 12, 13);
        Play.Do("wait 3.1");
        GuiBehaviour gui = Play.Find<GuiBehaviour>();
        var acted = new System.Collections.Generic.HashSet<string>();
        // At most 40 steps. Each step either waits half a second through an enemy's turn or plays
        // the active ally's first skill, and the loop ends once four classes have acted.
        for (int step = 0; step < 40 && acted.Count < 4; step++)
        {
            if (GuiBehaviour.notYourTurn) { Play.Do("wait 0.5"); continue; }
            int slot = TurnBehaviour.activeTurn;
            Ally ally = InitManager.allies[slot];
            Play.Do("AllyBehaviour.Spell1");
            Assert.Equal(InitManager.spellRoster.Single(s => s.Id == ally.IdSpell1).Name, gui.infoName.text);
            // The player clicks one of the characters the skill marks as a target.
            int target = Array.FindIndex(Play.Find<AllyBehaviour>().atkIndicators, marker => marker.activeSelf);
            // target is the index of the first shown attack marker, used directly as a charBtns
            // index since both share one numbering.
            Play.Do("click AllyBehaviour.charBtns[" + target + "]", "wait 2.5");
            // The turn must have left this ally's slot or passed to the enemies; the ally's name
            // labels a failure.
            Assert.True(TurnBehaviour.activeTurn != slot || TurnBehaviour.enemyTurn, ally.Name);
            acted.Add(ally.Class);
        }
        // The set is sorted before comparing, so the order the classes acted in does not matter.
        Assert.Equal(new[] { "DEX", "RNG", "STR", "WIS" }, acted.OrderBy(c => c));
        Assert.Empty(Engine.errors);
    }

    [Fact]
    public void TheSecondSkillReplacesTheThirdAndHitsTheChosenTarget()
    {
        ToBattle(Strong, 1, 2);
        Play.Do("wait 3.1", "AllyBehaviour.Spell3");
        // Picking the second skill after the third shows the cancel control at index 1.
        Assert.Contains("AllyBehaviour.cancelSpells[1]: shown", Play.Do("AllyBehaviour.Spell2"));
        // charBtns[5] is enemy slot 1. With 100 fixed damage, slot 1 is emptied while slot 0 keeps
        // its enemy.
        Play.Do("click AllyBehaviour.charBtns[5]", "wait 2");
        Assert.Null(EnemyManager.enemies[1]);
        Assert.NotNull(EnemyManager.enemies[0]);
        Assert.Empty(Engine.errors);
    }

    [Fact]
    public void TheScreenIsBlockedWhileASkillPlaysAndTheLineClosesUp()
    {
        ToBattle(Strong, 1, 2);
        Play.Do("wait 3.1", "AllyBehaviour.Spell1");
        // The click starts the skill, and spellBlock, which covers the screen, is shown. While it
        // is up, Execute rejects every click and call with "the screen is blocked".
        Assert.Contains("AllyBehaviour.spellBlock: shown", Play.Do("click AllyBehaviour.charBtns[4]"));
        Assert.StartsWith("error: the screen is blocked", Play.Do("AllyBehaviour.Spell1"));
        Assert.StartsWith("error: the screen is blocked", Play.Do("click AllyBehaviour.charBtns[5]"));
        string screen = Play.Do("wait 2");
        Assert.Contains("AllyBehaviour.spellBlock: hidden", screen);
        // A Transform prints as "at (x, y)" rounded to two places. The enemy in slot 1 ends at
        // (150, 0), slot 0 is empty, and enemy 2 still has its catalogue HP, so only the clicked
        // target was hit.
        Assert.Contains("EnemyBehaviour.enemiesGameObjects[1]: at (150, 0)", screen);
        Assert.Null(EnemyManager.enemies[0]);
        Assert.Equal(EnemyManager.enemyRoster.Single(e => e.Id == 2).Hp, EnemyManager.enemies[1].Hp);
        Assert.Empty(Engine.errors);
    }

    [Fact]
    public void AnItemHealsTheAllyAndSpendsAUse()
    {
        // The Lobby lines open menu 6 and buy item 1 before the map is chosen, so the run carries
        // the item into battle.
        ToBattle(new[] { 1 }, Strong, new[] { "ButtonsManager.OpenMenu 6", "MenuBuyItemsManager.Items 1" }, 7);
        Play.Do("wait 3.1");
        Ally brute = InitManager.allies[0];
        brute.Hp = 400;
        int uses = InitManager.items[0].Uses;
        Assert.Contains("GuiBehaviour.infoName: \"Bunch of Setus\"", Play.Do("AllyBehaviour.Item1"));
        Play.Do("click AllyBehaviour.charBtns[0]", "wait 2");
        // The Brute was set to 400 HP, so this item heals 5: 400 + 5 = 405.
        Assert.Equal(405, brute.Hp);
        Assert.Equal(uses - 1, InitManager.items[0].Uses);
        Assert.Empty(Engine.errors);
    }

    [Fact]
    public void EnemiesTakeTheirTurnsAndTheRoundComesBack()
    {
        ToBattle(Strong, 1, 3);
        Play.Do("wait 3.1");
        string screen = Swipe(6);
        // The pattern accepts 400 to 499 out of 500: the enemies dealt between 1 and 100 damage
        // over their turns.
        Assert.Matches("GuiBehaviour.alliesHP\\[0\\]: \"4[0-9][0-9]/500\"", screen);
        Assert.Contains("TurnBehaviour.turnText: \"Turns: 2\"", screen);
        Assert.False(GuiBehaviour.notYourTurn);
        Assert.Empty(Engine.errors);
    }

    [Fact]
    public void FightersWithoutInitiativeStillTakeTheirTurns()
    {
        ToBattle(ally => { Strong(ally); ally.Initiative = 0; }, 1, 3);
        // The enemy initiatives are changed after Game has loaded, so the scene is loaded again
        // for the battle to start with the new values.
        foreach (Enemy enemy in EnemyManager.enemies.Where(enemy => enemy != null)) enemy.Initiative = -1;
        Play.Load("Game");
        Play.Do("wait 3.1");
        Assert.Contains("TurnBehaviour.turnText: \"Turns: 2\"", Swipe(6));
    }

    [Fact]
    public void ABuffCastOnAnotherAllyGoesToThatAlly()
    {
        // The Unknown Wanderer's Leadership on the Brute.
        ToBattle(new[] { 47, 1 }, ally => { Strong(ally); ally.Initiative = ally.Id == 1 ? 1 : 50; }, new string[0], 12);
        Play.Do("wait 3.1", "AllyBehaviour.Spell2");
        // Slot 1 holds the Brute (party order 47, 1). Its initiative of 1 lets the Wanderer, at
        // 50, act first and cast on it.
        Assert.Contains("AllyBehaviour.textDamage[1]: \"+DMG\"", Play.Do("click AllyBehaviour.charBtns[1]"));
        Assert.Contains("AllyBehaviour.textAnimators[1]: hidden", Play.Do("wait 2"));
        Assert.True(InitManager.allies[1].BuffDmg > 0);
        // The caster in slot 0 gets no damage buff of its own.
        Assert.Equal(0, InitManager.allies[0].BuffDmg);
        Assert.Empty(Engine.errors);
    }

    [Fact]
    public void KillsInTheRunAdvanceTheActiveAndTheDailyQuest()
    {
        ToBattle(Strong, 3);
        // Quest 1 is active with 19 kills and the daily quest 1 has none. Game is loaded again so
        // that the battle starts with these values.
        DataBase.questActiveNum = 1;
        DataBase.questCompleted[1] = 1;
        DataBase.questInt[1] = 19;
        DataBase.dqid = 1;
        DataBase.dqint = 0;
        Play.Load("Game");
        Play.Do("wait 3.1");
        Swipe();
        // A single kill gives 19 + 1 = 20 on the quest, moves its completion from 1 to 2 and the
        // daily count from 0 to 1.
        Assert.Equal((20, 2, 1), (DataBase.questInt[1], DataBase.questCompleted[1], DataBase.dqint));
    }

    [Fact]
    public void ThePotionQuestNeedsTwoPotionsWhileADailyQuestIsUnderWay()
    {
        // The run is played twice. Without potions, quest 3 stays at 1. With items 4 and 5 bought
        // in the Lobby, it must reach 2 while daily quest 18 is under way.
        foreach (bool potions in new[] { false, true })
        {
            ToBattle(new[] { 1 }, Strong, potions ? new[] { "ButtonsManager.OpenMenu 6", "MenuBuyItemsManager.Items 4", "MenuBuyItemsManager.Items 5" } : new string[0], 7);
            DataBase.questActiveNum = 3;
            DataBase.questCompleted[3] = 1;
            DataBase.dqc = 1;
            DataBase.dqid = 18;
            Play.Load("Game");
            Play.Do("wait 3.1");
            Swipe(5);
            Assert.Equal(potions ? 2 : 1, DataBase.questCompleted[3]);
        }
    }

    [Fact]
    public void AWinGoesBackToTheMapWithItsRewards()
    {
        ToBattle(Strong, 7);
        Play.Do("wait 3.1");
        string screen = Swipe(5);
        Assert.Contains("TurnBehaviour.continueBtn: shown", screen);
        Assert.True(DataBase.experience > 0);
        // A scene load prints "scene <name>", so this shows the button took the run to Map.
        Assert.Contains("scene Map", Play.Do("ButtonsManager.GotoMap"));
        Assert.Empty(Engine.errors);
    }

    [Fact]
    public void ADefeatEndsTheRunWithAnAdAndBackToTheLobby()
    {
        ToBattle(ally => { ally.Hp = 1; }, 3);
        // With 1 HP, the Brute loses within the 300 frames of ten seconds.
        string screen = Play.Do("wait 10");
        Assert.Contains("TurnBehaviour.continueBtnLS: shown", screen);
        screen = Play.Do("TurnBehaviour.LastScreenCaller", "wait 2");
        Assert.Contains("ad: video", screen);
        Assert.Contains("TurnBehaviour.defeatFS: shown", screen);
        Assert.Contains("TurnBehaviour.backtolobbyBtn: shown", screen);
        // A defeat leaves map 1 at 0 completions.
        Assert.Equal(0, DataBase.levelCompleted[1]);
        Assert.Contains("scene Lobby", Play.Do("ButtonsManager.BacktoLobby"));
        Assert.Empty(Engine.errors);
    }

    [Fact]
    public void ABossWinCompletesTheMapGivesTheFirstClearGemsAndLevelsUp()
    {
        ToBattle(Strong, 9);
        MapBehaviour.bossBattle = true;
        Play.Load("Game");
        Play.Do("wait 3.1");
        Swipe();
        int gems = DataBase.currency[1];
        // Experience is raised after the fight but before LastScreenCaller, so the reward step
        // that follows has enough for a level-up.
        DataBase.experience = 5000;
        string screen = Play.Do("TurnBehaviour.LastScreenCaller", "wait 2");
        Assert.Contains("ad: video", screen);
        Assert.Contains("TurnBehaviour.victoryFS: shown", screen);
        Assert.Equal(1, DataBase.levelCompleted[1]);
        // A first clear of the boss map gives 5 gems.
        Assert.Equal(gems + 5, DataBase.currency[1]);
        Assert.True(Roster(1).Level > 1);
        Assert.Contains("scene Lobby", Play.Do("ButtonsManager.BacktoLobby"));
        Assert.Empty(Engine.errors);
    }

    [Fact]
    public void ABossWinWithTwoOfTheQuestsAlliesCompletesIt()
    {
        // The Brute, at initiative 50, acts first. Allies 54 and 55, at 1, stay in the party for
        // quest 58.
        ToBattle(new[] { 1, 54, 55 }, ally => { Strong(ally); ally.Initiative = ally.Id == 1 ? 50 : 1; }, new string[0], 9);
        SelecMapManager.mapSelectedNum = 41;
        MapBehaviour.bossBattle = true;
        DataBase.questActiveNum = 58;
        DataBase.questCompleted[58] = 1;
        Play.Load("Game");
        Play.Do("wait 3.1");
        Swipe();
        Play.Do("TurnBehaviour.LastScreenCaller", "wait 2");
        // Quest 58 counts 2, one for each of the two quest allies, and its completion moves from 1
        // to 2.
        Assert.Equal((2, 2), (DataBase.questInt[58], DataBase.questCompleted[58]));
    }

    [Fact]
    public void ARepeatedClearGivesNoGemsAndNoAdWithTheNoAdsReceipt()
    {
        ToBattle(Strong, 9);
        // Map 1 is marked as already cleared, so this boss win is a repeat.
        DataBase.levelCompleted[1] = 1;
        MapBehaviour.bossBattle = true;
        Play.Load("Game");
        Play.Do("wait 3.1");
        Swipe();
        int gems = DataBase.currency[1];
        // The store in UnityPurchasing is static and shared by every test. The receipt is taken
        // back in finally so that later tests see no purchase.
        UnityPurchasing.GiveReceipt(IAPController.PRODUCT_NO_ADS);
        try { Assert.DoesNotContain("ad:", Play.Do("TurnBehaviour.LastScreenCaller", "wait 2")); }
        finally { UnityPurchasing.GiveReceipt(IAPController.PRODUCT_NO_ADS, false); }
        // A repeated clear leaves the gem count as it was after the fight.
        Assert.Equal(gems, DataBase.currency[1]);
        Assert.Empty(Engine.errors);
    }
}
