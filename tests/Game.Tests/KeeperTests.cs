/*
 * Drives the ally menu and the keeper screens of a fresh Lobby, reached through ToLobby. Commands
 * go through Play.Do and are checked against both the screen text and the DataBase, InitManager
 * and ally statics. Team slots, leadership, class sorting, training, level rewards, ascension and
 * spell upgrades are covered. Several tests overwrite DataBase.currency entries before opening a
 * menu, because the menus read those counts when they open.
 */
using System.Linq;
using Xunit;

public class KeeperTests
{
    /// <summary>
    /// The ally with Id 1 is the first in the keeper list in these tests, so ButtonOpenInfo 0 opens
    /// it. Single also fails if the roster holds that Id twice.
    /// </summary>
    static Ally Brute => InitManager.allyRoster.Single(a => a.Id == 1);

    [Fact]
    public void TheTeamEquipsLeadsAndUnequipsAnAlly()
    {
        Play.ToLobby();
        // Menu 0 is the team menu. Slot 2 is chosen before the ally so that ButtonEquip knows
        // where to put it.
        Play.Do("ButtonsManager.OpenMenu 0", "MenuAlliesManager.ButtonSelecSlot 2", "MenuAlliesManager.ButtonOpenInfo 0");
        string screen = Play.Do("MenuAlliesManager.ButtonEquip");
        Assert.Same(Brute, InitManager.allies[2]);
        Assert.Equal(1, DataBase.alliesEquiped[2]);
        Assert.Contains("MenuAlliesManager.slotsAlliesObj[2]: shown", screen);

        // Moved to another slot, it leaves the old one, in the save too.
        Play.Do("MenuAlliesManager.ButtonSelecSlot 1", "MenuAlliesManager.ButtonOpenInfo 0", "MenuAlliesManager.ButtonEquip", "ButtonsManager.ButtonHome");
        // Start resets every static with Play.Fresh but leaves GAME_SERVER_DATA alone, so the team
        // seen after "wait 6" has to come back from the saved data of this same player.
        Play.Start("Inicio");
        Play.Do("wait 6", "ButtonsManager.OpenMenu 0", "MenuAlliesManager.ButtonSelecSlot 1");
        Assert.Null(InitManager.allies[2]);
        Assert.Same(Brute, InitManager.allies[1]);

        // allyLeader stores the slot number, 1 here, rather than the ally Id; the leader mark with
        // the same index is shown.
        Assert.Contains("MenuAlliesManager.learderMarcs[1]: shown", Play.Do("MenuAlliesManager.ButtonMakeLeader"));
        Assert.Equal(1, DataBase.allyLeader);
        Play.Do("MenuAlliesManager.ButtonUnequip");
        // Unequipping the leader clears both the leader, back to -1, and the saved slot, back to
        // 0.
        Assert.Equal((-1, 0), (DataBase.allyLeader, DataBase.alliesEquiped[1]));
        Assert.Null(InitManager.allies[1]);
    }

    [Fact]
    public void SortingByClassPacksTheMatchingAllies()
    {
        Play.ToLobby();
        // The tutorial summon adds the ally with Id 2, as the summoning test counts, so the
        // inventory holds one STR ally and one RNG ally to sort.
        Play.Do("InvocationManager.ButtonInvocationTutorial 0");
        string screen = Play.Do("MenuAlliesManager.ButtonClassify RNG");
        // With one RNG ally, slot 0 gets its picture and slot 1 the transparent sprite.
        // Non-matching allies are therefore left out, not just moved back.
        Assert.Contains("MenuAlliesManager.slotsInvtAllies[0]: sprite MenuAlliesManager.infoAllies[2]", screen);
        Assert.Contains("MenuAlliesManager.slotsInvtAllies[1]: sprite MenuAlliesManager.transparente", screen);
        Assert.Contains("MenuAlliesManager.slotsInvtAllies[0]: sprite MenuAlliesManager.infoAllies[1]", Play.Do("MenuAlliesManager.ButtonClassify STR"));
    }

    [Fact]
    public void TrainingSpendsGoldAndItemsAndLevelsTheAllyUp()
    {
        Play.ToLobby();
        // One of each of the three training items is given so that the three training slots can
        // take 43, 44 and 45 in turn.
        DataBase.currency[43] = DataBase.currency[44] = DataBase.currency[45] = 1;
        int gold = DataBase.currency[0];
        Play.Do("ButtonsManager.OpenMenu 1", "MenuKepperManager.ButtonOpenInfo 0", "MenuKepperManager.ButtonOpenInfoInfoTraining");
        for (int slot = 0; slot < 3; slot++)
            Play.Do("MenuKepperManager.ButtonOpenMenuSelectItemTraining " + slot, "MenuKepperManager.ItemSelectedTraining " + (43 + slot));
        string screen = Play.Do("MenuKepperManager.ButtonAcceptTraining");

        // A full STR set gives 250 + 500 + 750 and half of it again; 1000 a level at tier 1.
        Assert.Equal((3, 250), (Brute.Level, Brute.Experience));
        // 1500 plus half is 2250 experience. From level 1 that is 2000 to reach level 3 and 250
        // over, which leaves 1000 − 250 = 750 to show as remaining.
        Assert.Equal(gold - 4000, DataBase.currency[0]);
        // The used item count drops to 0, so items are taken from the inventory when training is
        // accepted, not when a slot is chosen.
        Assert.Equal(0, DataBase.currency[44]);
        Assert.Contains("MenuKepperManager.textLvl: \"3\"", screen);
        Assert.Contains("MenuKepperManager.textExpRemaining: \"Exp Remaining: 750\"", screen);
    }

    [Fact]
    public void ALevelMilestoneShowsItsRewardsWithTheLockedOnesAbove()
    {
        Play.ToLobby();
        // Three of item 60, one per slot, are enough to lift the ally from level 1 to 5, the first
        // milestone.
        DataBase.currency[60] = 3;
        Play.Do("ButtonsManager.OpenMenu 1", "MenuKepperManager.ButtonOpenInfo 0", "MenuKepperManager.ButtonOpenInfoInfoTraining");
        for (int slot = 0; slot < 3; slot++)
            Play.Do("MenuKepperManager.ButtonOpenMenuSelectItemTraining " + slot, "MenuKepperManager.ItemSelectedTraining 60");
        string screen = Play.Do("MenuKepperManager.ButtonAcceptTraining");

        Assert.Equal(5, Brute.Level);
        Assert.Contains("MenuKepperManager.infoRewards[0]: shown", screen);
        Assert.Contains("MenuKepperManager.backReward: shown", screen);
        Assert.Contains("MenuKepperManager.textInfoRewards[0]: \"LvL 5\"", screen);
        // After reaching level 5, reward 0 is unlocked while the next one, index 1, still carries
        // its lock.
        Assert.Contains("MenuKepperManager.imageLockReward[1]: shown", screen);
        Assert.DoesNotContain("MenuKepperManager.imageLockReward[0]: shown", screen);
        // base = Tier + 5 × class: a tier 1 STR ally shows sprite 1, and 21 at levels 15 and 35.
        Assert.Contains("MenuKepperManager.imageRewardsInfo[2]: sprite MenuKepperManager.spritesRewards[21]", screen);

        // The level-up reward panel lists the new rewards in order: sprite 1 comes first, then
        // sprite 0.
        screen = Play.Do("MenuKepperManager.OpenInfoLevelRewards");
        Assert.Contains("MenuKepperManager.m_RewardLevelUp: shown", screen);
        Assert.Contains("MenuKepperManager.imgRewards[0]: sprite MenuKepperManager.spritesRewards[1]", screen);
        Assert.Contains("MenuKepperManager.imgRewards[1]: sprite MenuKepperManager.spritesRewards[0]", screen);
        Assert.Contains("MenuKepperManager.m_RewardLevelUp: hidden", Play.Do("MenuKepperManager.CloseInfoLevelRewards"));
    }

    [Fact]
    public void AscensionNeedsLevelFiftyMedalsAndGold()
    {
        Play.ToLobby();
        Play.Do("ButtonsManager.OpenMenu 1", "MenuKepperManager.ButtonOpenInfo 0");
        string screen = Play.Do("MenuKepperManager.ButtonOpenInfoInfoAscend");
        Assert.Contains("MenuKepperManager.textLevelRequiredAscend: shown", screen);
        // At the starting level only the "level required" text appears, and no line for the accept
        // button is printed.
        Assert.DoesNotContain("buttonAcceptAscend", screen);

        Brute.Level = 50;
        // Level 50, 5 of items 42 and 22 and 10000 of currency 0 meet each requirement exactly.
        DataBase.currency[42] = DataBase.currency[22] = 5;
        DataBase.currency[0] = 10000;
        Assert.Contains("MenuKepperManager.buttonAcceptAscend: shown", Play.Do("MenuKepperManager.ButtonOpenInfoInfoAscend"));
        // Without the medals, reopened, it can't be accepted.
        DataBase.currency[42] = 0;
        // The button state is worked out when the panel opens, which is why each change to the
        // counts is followed by reopening it.
        Assert.Contains("MenuKepperManager.buttonAcceptAscend: hidden", Play.Do("MenuKepperManager.ButtonOpenInfoInfoAscend"));
        DataBase.currency[42] = 5;
        Play.Do("MenuKepperManager.ButtonOpenInfoInfoAscend");
        // Hp is read just before accepting, so the check measures only the +10 added by ascension.
        int hp = Brute.Hp;
        Play.Do("MenuKepperManager.ButtonAcceptAscension");
        // Ascending uses up everything that was set for it: both medal counts and the 10000 all
        // fall to 0.
        Assert.Equal((1, hp + 10), (Brute.AscensionLvl, Brute.Hp));
        Assert.Equal((0, 0, 0), (DataBase.currency[42], DataBase.currency[22], DataBase.currency[0]));
    }

    [Fact]
    public void SpellUpgradesAreRefundedWhenDeclinedAndKeptWhenAccepted()
    {
        Play.ToLobby();
        DataBase.currency[2] = 5;
        int gold = DataBase.currency[0];
        Play.Do("ButtonsManager.OpenMenu 1", "MenuKepperManager.ButtonOpenInfo 0", "MenuKepperManager.ButtonOpenInfoSpell");
        // Upgrading takes effect at once: the level rises and the 5 items and 200 of currency 0
        // are taken before the player confirms.
        Play.Do("MenuKepperManager.UpgradeSpell1 0");
        Assert.Equal((2, 0, gold - 200), (Brute.LevelSpell1, DataBase.currency[2], DataBase.currency[0]));
        // Declining undoes the whole step: the level goes back to 1 and the items and currency are
        // refunded in full.
        Play.Do("MenuKepperManager.ButtonDeclineLevelUp");
        Assert.Equal((1, 5, gold), (Brute.LevelSpell1, DataBase.currency[2], DataBase.currency[0]));

        Play.Do("MenuKepperManager.UpgradeSpell1 0");
        Play.Do("MenuKepperManager.ButtonAcceptLevelUp");
        Assert.Equal(2, Brute.LevelSpell1);
        // Accepting also writes the new level into the spell roster entry that has the ally's
        // spell Id, so the roster and the ally stay in step.
        Assert.Equal(2, InitManager.spellRoster.Single(s => s.Id == Brute.IdSpell1).Level);

        string screen = Play.Do("MenuKepperManager.OpenInfoSpell 0");
        Assert.Contains("MenuKepperManager.textNombreSpell: \"Swipe\"", screen);
        Assert.Contains("MenuKepperManager.marcaLvl[1]: shown", screen);
        // At spell level 2 the second level mark (index 1) is shown, and its damage column reads
        // 100.
        Assert.Contains("MenuKepperManager.textDmg[1]: \"100\"", screen);
        Assert.Contains("MenuKepperManager.infoSpellsObj: hidden", Play.Do("MenuKepperManager.CloseInfoSpell"));
    }
}
