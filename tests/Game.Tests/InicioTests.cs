/*
 * Checks the start-up scene through the Play harness. Start wipes every static and loads the
 * scene, so each test sees a fresh boot. Catalogue contents, the version text, the delay before
 * the loading bar, the hand-off to Lobby and the sign-in fallback are each read back from the
 * printed screen or from the statics.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class InicioTests
{
    [Fact]
    public void StartFillsTheCataloguesAndShowsTheVersion()
    {
        string screen = Play.Start("Inicio");
        Assert.Contains("InicioManager.version: \"LorvoVik Studio " + Application.version + " 2018\"", screen);
        // Single throws unless exactly one roster entry has Id 13, so duplicate or missing
        // catalogue rows also fail the test.
        Ally warden = InitManager.allyRoster.Single(a => a.Id == 13);
        Assert.Equal(("Warden", "STR", 3, 48, 8, 16), (warden.Name, warden.Class, warden.Tier, warden.Hp, warden.MinDamage, warden.MaxDamage));
        Assert.Equal(69, InitManager.currencyRoster.Count);
    }

    [Fact]
    public void TheLoadingBarShowsAfterItsDelayAndFillsOnceTheSaveIsLoaded()
    {
        // After 4.6 s the screen has no bar line. Another 0.2 s, 4.8 s in all, brings the bar,
        // 100% and the Lobby scene on one frame's output.
        Assert.DoesNotContain("InicioManager.bar", Play.Start("Inicio") + Play.Do("wait 4.6"));
        string screen = Play.Do("wait 0.2");
        Assert.Contains("InicioManager.bar: shown", screen);
        Assert.Contains("InicioManager.loading: \"100%\"", screen);
        Assert.Contains("scene Lobby", screen);
    }

    [Fact]
    public void GameCenterSignInFailureShowsTheErrorAndLogInRetries()
    {
        Play.With("GAME_OFFLINE", "1", () =>
        {
            string screen = Play.Start("Inicio");
            Assert.Contains("LoginApple.errorBG: shown", screen);
            Assert.Contains("LoginApple.errorText: \"Play Center not logging in. Try login again.\"", screen);
            Assert.False(DataBase.appleLoginIsMade);
        });
        // GAME_OFFLINE is already restored here, so this LogIn call is the retry that succeeds and
        // takes the player name from GAME_CENTER_USER.
        Play.With("GAME_CENTER_USER", "Ana", () => Play.Do("LoginApple.LogIn"));
        Assert.True(DataBase.appleLoginIsMade);
        Assert.Equal("Ana", DataBase.playerName);
    }
}
