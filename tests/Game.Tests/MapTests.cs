/*
 * Starts runs through Play.ToMap and checks the map scene: the board layout each map uses, the
 * party's health, where events are placed, what tiles do, fights and bosses, the run inventory and
 * the drifting fog. Several tests write MapBehaviour.eventSlotsId directly so that a known tile
 * kind lies next to the player. A click or a ButtonMap call is then followed by a wait long enough
 * for the move and its event to play out.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MapTests
{
    [Fact]
    public void AMountainRunSetsUpItsLayoutPartyAndEvents()
    {
        string screen = Play.ToMap(1, 0);
        Assert.Contains("LevelS04: shown", screen);
        Assert.Contains("MapBehaviour.boxesImages[0]: sprite MapBehaviour.player", screen);
        Assert.Contains("MapBehaviour.alliesHP[0]: \"33 / 33\"", screen);
        // ToMap equips one ally, so only party slot 0 has health; the other three hold -1.
        Assert.Equal(new[] { 33, -1, -1, -1 }, DataBase.maxHP.Take(4));
        // Map 1 on Fácil: two fights, two chests, one trap and one event card, never on the start.
        Assert.Equal(new[] { 2, 2, 1, 1 }, new[] { 1, 2, 3, 4 }.Select(kind => MapBehaviour.eventSlotsId.Count(e => e == kind)));
        Assert.Equal(0, MapBehaviour.eventSlotsId[0]);
    }

    [Fact]
    public void ARuinsRunUsesTheRuinsLayout()
    {
        string screen = Play.ToMap(22, 2);
        Assert.Contains("LevelS01: shown", screen);
        Assert.Contains("MapBehaviour.boxesImagesV2[0]: sprite MapBehaviour.player", screen);
        // The ruins layout has 23 tiles, each with its own event slot.
        Assert.Equal(23, MapBehaviour.eventSlotsId.Length);
    }

    [Fact]
    public void TilesGiveAChestATrapAndAnEventCardWithItsChoices()
    {
        Play.ToMap(1, 0);
        // Kinds 2, 3 and 4 are placed on tiles 1 to 3, so the player walks straight through a
        // chest, a trap and an event card.
        MapBehaviour.eventSlotsId[1] = 2;
        MapBehaviour.eventSlotsId[2] = 3;
        MapBehaviour.eventSlotsId[3] = 4;
        // Only the tile next to the player takes a press.
        Assert.DoesNotContain("boxesImages[3]", Play.Do("click MapBehaviour.boxes[3]"));
        string screen = Play.Do("click MapBehaviour.boxes[1]", "wait 2");
        Assert.Contains("MapBehaviour.boxesImages[1]: sprite MapBehaviour.player", screen);
        Assert.Contains("MapBehaviour.ObtainedItemGameObject: shown", screen);
        // The chest gives exactly one item, which can be in any of the three item arrays, so the
        // test checks their combined count.
        Assert.Equal(1, DataBase.trashItems.Sum() + DataBase.expItems.Sum() + DataBase.ascendItems.Sum());

        Play.Do("click MapBehaviour.boxes[2]", "wait 2");
        // The start health here is 33, as the mountain test shows, so any trap damage brings it
        // below that.
        Assert.True(InitManager.allies[0].Hp < 33);
        // The brambles take 7: an ally with just 7 left keeps 1.
        InitManager.allies[0].Hp = 7;
        Play.Do("MapBehaviour.AfterEvent 3");
        Assert.Equal(1, InitManager.allies[0].Hp);

        screen = Play.Do("click MapBehaviour.boxes[3]", "wait 2");
        Assert.Contains("MapBehaviour.eventBG: shown", screen);
        Assert.Contains("MapBehaviour.eventOptions[2]: \"Continue\"", Play.Do("click MapBehaviour.eventOptionsBtnFunction[2]"));
    }

    [Fact]
    public void AFightTileLoadsTheBattleWithEnemiesOfTheRealmScaledToTheDifficulty()
    {
        Play.ToMap(41, 1);
        // Base health is read from the enemy roster before the fight starts, so the scaled values
        // can be compared against it.
        Dictionary<int, int> baseHp = EnemyManager.enemyRoster.ToDictionary(e => e.Id, e => e.Hp);
        MapBehaviour.eventSlotsId[1] = 1;
        Assert.Contains("scene Game", Play.Do("click MapBehaviour.boxes[1]", "wait 1.1"));
        Enemy[] enemies = EnemyManager.enemies.Where(e => e != null).ToArray();
        // A fight has two to four enemies. The next lines require each to come from Ids 8 to 11
        // and none to appear twice.
        Assert.InRange(enemies.Length, 2, 4);
        // Maps 41 to 43 are the giant goblins' realm.
        Assert.All(enemies, e => Assert.InRange(e.Id, 8, 11));
        Assert.Equal(enemies.Length, enemies.Select(e => e.Id).Distinct().Count());
        // Difficulty 1 doubles each enemy's roster health, for example a base of 20 becomes 40.
        Assert.All(enemies, e => Assert.Equal(2 * baseHp[e.Id], e.Hp));
    }

    [Fact]
    public void TheBossTileLoadsTheRealmsBoss()
    {
        Play.ToMap(1, 0);
        // ButtonMap 14 moves straight to the boss tile, skipping the rule that only a neighbouring
        // tile can be pressed.
        Assert.Contains("scene Game", Play.Do("MapBehaviour.ButtonMap 14", "wait 1.1"));
        Assert.Equal(9, EnemyManager.enemies[1].Id);
        Assert.True(MapBehaviour.bossBattle);
    }

    [Fact]
    public void TheRunInventoryListsTheLootAndRunningAwayLosesIt()
    {
        Play.ToMap(1, 0);
        MapBehaviour.eventSlotsId[1] = 2;
        Play.Do("MapBehaviour.ButtonMap 1", "wait 2");
        string screen = Play.Do("MapSelector.Inventory");
        Assert.Contains("MapSelector.inventory: shown", screen);
        // The single item from the chest appears as a count of 1 in the run inventory.
        Assert.Contains("MapSelector.goldItemsText[0]: \"1\"", screen);

        Assert.Contains("MapSelector.runaway: shown", Play.Do("MapSelector.RunAway"));
        // RunAway only opens the confirmation; RunAway2 actually leaves and goes back to Lobby.
        Assert.Contains("scene Lobby", Play.Do("MapSelector.RunAway2"));
        // Leaving early keeps no experience, and the ally's health is back at its full 33.
        Assert.Equal(0, DataBase.experience);
        Assert.Equal(33, InitManager.allies[0].Hp);
    }

    [Fact]
    public void TheFogDriftsBetweenItsBounds()
    {
        Play.ToMap(1, 0);
        Transform fog = Play.Find<FogMovement>().transform;
        // Between one second and the next the fog moves from the 220s–230s to the 250s–260s, about
        // 30 units a second.
        Assert.Matches("^Fog: at \\(2[23][0-9], 0\\)$", Play.Do("wait 1").Trim());
        Assert.Matches("^Fog: at \\(2[56][0-9], 0\\)$", Play.Do("wait 1").Trim());
        fog.position = new Vector3(1099, 0);
        Play.Do("wait 1");
        // It turned at 1100 and came back 29 frames at 1 a frame.
        Assert.InRange(fog.position.x, 1068, 1074);
    }
}
