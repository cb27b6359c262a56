/*
 * Tests the start screen's buttons on a UI that StartScreen() builds and starts the way a scene
 * load would. The active scene, the quit flag and the opened link are static and survive from test
 * to test.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-in's statics (time, touches, scene) are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
    private static StartUI StartScreen()
    {
        var ui = new GameObject("Canvas").AddComponent<StartUI>();
        ui.quit = new GameObject("Quit");
        ui.gameObject.SendMessage("Start");
        return ui;
    }

    [Fact]
    public void StartGoesThroughLoadingToTheDinosaurScene()
    {
        StartScreen().BtnOnStart();
        Assert.Equal("Loading", SceneManager.GetActiveScene().name);
        // Loading's Start opens the scene named in Globe.loadName, which the start button has set
        // to Dinosaur.
        new GameObject("Loading").AddComponent<Loading>().gameObject.SendMessage("Start");
        Assert.Equal("Dinosaur", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void QuitAsksAndOnlyYesQuits()
    {
        // Cleared first, because another test may have left it set, and the No check relies on it
        // being false.
        Application.quitCalled = false;
        var ui = StartScreen();
        Assert.False(ui.quit.activeSelf);
        ui.BtnOnQuit();
        Assert.True(ui.quit.activeSelf);
        ui.BtnOnQuitN();
        Assert.False(ui.quit.activeSelf);
        Assert.False(Application.quitCalled);
        ui.BtnOnQuitY();
        Assert.True(Application.quitCalled);
    }

    [Fact]
    public void PhotoOpensTheLink()
    {
        StartScreen().BtnOnPhoto();
        Assert.Equal("xxx", Application.openedURL);
    }
}
