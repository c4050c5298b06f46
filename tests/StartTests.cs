/*
 * Starts the program to its main menu and checks that Quit asks first: the popup's Button1 cancels
 * and leaves the menu open, Button3 requests the exit.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void TheProgramShowsTheMainMenuAndQuitsOnlyWhenConfirmed()
    {
        string menu = Play.ToMainMenu();
        Assert.Contains("[ButtonHint]", menu);
        Assert.Contains("button NewGame", menu);
        Assert.Contains("button Quit", menu);
        Play.Do("click Quit");
        Assert.Contains("[GenericPopup]", Play.Do("screen"));
        Play.Do("click Button1");
        string after = Play.Do("screen");
        Assert.DoesNotContain("[GenericPopup]", after);
        Assert.Contains("[MainMenu]", after);
        // The cancelled quit requested no exit.
        Assert.False(UnityHost.QuitRequested);
        Play.Do("click Quit");
        Play.Do("click Button3");
        Assert.True(UnityHost.QuitRequested);
    }
}
