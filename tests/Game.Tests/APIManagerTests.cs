/*
 * Drives the Inicio start-up through Play. One test sets mute, an ally's level and spell level and
 * a level-completion value in the Lobby, goes home, starts again and expects them back. Two tests
 * run inside Play.With("GAME_OFFLINE", "1", ...): the loading bar must not reach 100% and no Lobby
 * may load, and the server call's retry count must go from 2 to 4 without the identity call being
 * made.
 */
using System.Linq;
using Xunit;

public class APIManagerTests
{
    [Fact]
    public void ALobbySaveComesBackOnTheNextStart()
    {
        Play.ToLobby();
        Play.Do("MenuOpcionesManager.MuteBgm");
        InitManager.allyRoster.Single(a => a.Id == 1).Level = 7;
        InitManager.allyRoster.Single(a => a.Id == 1).LevelSpell1 = 3;
        DataBase.levelCompleted[3] = 4;
        Play.Do("ButtonsManager.ButtonHome");

        Play.Start("Inicio");
        // At 1/30 s a frame this is 180 frames, the time the start-up is given before its state is
        // read.
        Play.Do("wait 6");
        Assert.True(DataBase.muteBGM);
        Assert.Equal(4, DataBase.levelCompleted[3]);
        Assert.Equal(7, InitManager.allyRoster.Single(a => a.Id == 1).Level);
        // The Lobby's first load brings each owned ally's spell levels into the catalogue.
        Assert.Equal(3, InitManager.spellRoster.Single(s => s.Id == 1).Level);
    }

    [Fact]
    public void OfflineTheBarStopsShortAndTheGameStaysInInicio()
    {
        Play.With("GAME_OFFLINE", "1", () =>
        {
            // The screen text joins what Start printed with the output of each typed line, so the
            // asserts cover the whole run.
            string screen = Play.Start("Inicio") + Play.Do("wait 10", "LoginApple.LogIn", "wait 5");
            Assert.Contains("InicioManager.bar: shown", screen);
            Assert.DoesNotContain("100%", screen);
            Assert.DoesNotContain("scene Lobby", screen);
            Assert.False(DataBase.lastAPICallIsOk);
        });
    }

    [Fact]
    public void AFailedServerCallIsRetriedAndThenGivenUp()
    {
        Play.With("GAME_OFFLINE", "1", () =>
        {
            Play.Start("Inicio");
            DataBase.playerName = "Retry";
            DataBase.appleLoginIsMade = true;
            Play.Do("wait 2");
            Assert.Equal(2, DataBase.getApiRetries);
            Play.Do("wait 10");
        });
        // Read after Play.With has returned: 2 retries after two seconds, 4 after ten more.
        Assert.Equal(4, DataBase.getApiRetries);
        Assert.False(DataBase.lastIdentityCallIsMade);
        Assert.DoesNotContain("scene Lobby", Play.Do("wait 5"));
    }
}
