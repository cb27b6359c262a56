/*
 * Tests ShowScan, ShowDinosaur, Turn and TurnRotation by playing the engine's part by hand.
 * Helpers build each object as a scene would, send Awake, Start or Update, set Time.time directly
 * to choose an animation moment, and fill Input.touches before each Update. Dinosaur() wires every
 * image field and sends Awake. Model<T> fixes whether touches count as over UI before sending
 * Start. The clock, touches and EventSystem flag are static and outlive each test, so every test
 * sets what it reads.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class DinosaurTests
{
    private static Image Img(string name) => new GameObject(name).AddComponent<Image>();

    private static ShowDinosaur Dinosaur()
    {
        var show = new GameObject("ShowDinosaur").AddComponent<ShowDinosaur>();
        show.mainui = new GameObject("MainUI");
        show.help = Img("Help");
        show.help.transform.parent = new GameObject("HelpPanel").transform;
        show.dinosaur = Img("Dinosaur");
        show.dinosaurFunfact = Img("FunFact");
        show.img_colorTex = new[] { Img("Tex0"), Img("Tex1") };
        show.gameObject.SendMessage("Awake");
        return show;
    }

    /// <summary>
    /// Unlike the example's Frame, which adds 0.3 s per call, this sets the clock outright, so a
    /// test can jump straight to any moment.
    /// </summary>
    private static void Frame(float time, Component c)
    {
        Time.time = time;
        c.gameObject.SendMessage("Update");
    }

    private static Touch Finger(TouchPhase phase, float x, float dx = 0) =>
        new Touch { phase = phase, position = new Vector2(x, 0), deltaPosition = new Vector2(dx, 0) };

    // Two fingers land 100 px apart, then move to each of the given distances, a frame each.
    private static void Pinch(Component model, params float[] distances)
    {
        // The Began frame gives the pinch its starting distance of 100 px; each later distance is
        // compared against that start.
        Input.touches = new[] { Finger(TouchPhase.Began, 0), Finger(TouchPhase.Began, 100) };
        Frame(0, model);
        foreach (var d in distances)
        {
            Input.touches = new[] { Finger(TouchPhase.Moved, 0), Finger(TouchPhase.Moved, d) };
            Frame(0, model);
        }
    }

    private static void Drag(Component model, float dx)
    {
        Input.touches = new[] { Finger(TouchPhase.Moved, 0, dx) };
        Frame(0, model);
    }

    // A model as the scene holds it, started, with touches over UI or not.
    private static T Model<T>(bool overUI = false) where T : MonoBehaviour, new()
    {
        // The flag stays set after this call, so every Model call sets it again rather than
        // relying on its last value.
        EventSystem.current.pointerOverGameObject = overUI;
        var model = new GameObject("Model").AddComponent<T>();
        model.gameObject.SendMessage("Start");
        return model;
    }

    [Fact]
    public void ScanAnimatesOnlyWhileShown()
    {
        var scan = new GameObject("Scan").AddComponent<ShowScan>();
        scan.img_scan = Img("ScanImage");
        // Blank sprites are compared by reference with Assert.Same, so they need no names.
        scan.spr_scan = new[] { new Sprite(), new Sprite(), new Sprite() };
        scan.gameObject.SendMessage("Start");
        // At 0.5 s the test expects the third sprite. Hiding the image must then freeze it, even
        // though the clock moves on to 0.7 s.
        Frame(0.5f, scan);
        Assert.Same(scan.spr_scan[2], scan.img_scan.sprite);
        scan.img_scan.gameObject.SetActive(false);
        Frame(0.7f, scan);
        Assert.Same(scan.spr_scan[2], scan.img_scan.sprite);
    }

    [Fact]
    public void PickedDinosaurShowsItsFunFactTexturesAndFrames()
    {
        var show = Dinosaur();
        Assert.Same(show, ShowDinosaur.Instance);
        // Awake is expected to hide the help panel, which is reached through the image's parent.
        Assert.False(show.help.transform.parent.gameObject.activeSelf);
        Frame(10.3f, show);
        // Before SetInfor no dinosaur is picked, so Update leaves the frame unset.
        Assert.Null(show.dinosaur.sprite);
        show.SetInfor(0);
        Assert.Equal("BaoLong/FunFact/funfact", show.dinosaurFunfact.sprite.name);
        // Sprite names follow the picked dinosaur's folder, here BaoLong for index 0, one texture
        // per image slot.
        Assert.Equal(new[] { "BaoLong/tex0", "BaoLong/tex1" }, show.img_colorTex.Select(i => i.sprite.name));
        Frame(10.3f, show);
        Assert.Equal("BaoLong/FunFact/51", show.dinosaur.sprite.name);
    }

    [Theory]
    [InlineData(0, 21.25f, "BaoLong/FunFact/1")]
    [InlineData(1, 30.25f, "YiLong/FunFact/1")]
    [InlineData(2, 24.25f, "SuLong/FunFact/1")]
    public void FramesWrapAtEachDinosaursCount(int n, float time, string frame)
    {
        var show = Dinosaur();
        show.SetInfor(n);
        // Each time is chosen so the frame count for that dinosaur has wrapped back to frame 1.
        Frame(time, show);
        Assert.Equal(frame, show.dinosaur.sprite.name);
    }

    [Fact]
    public void HelpPagesOpenTurnAndClose()
    {
        var show = Dinosaur();
        show.SetInfor(2);
        show.BtnOnHelp();
        Assert.False(show.mainui.activeSelf);
        Assert.True(show.help.transform.parent.gameObject.activeSelf);
        Assert.Equal("SuLong/Help/1", show.help.sprite.name);
        show.BtnOnHelpRight();
        show.BtnOnHelpLeft();
        Assert.Equal("SuLong/Help/1", show.help.sprite.name);
        show.BtnOnHelpClose();
        Assert.True(show.mainui.activeSelf);
        Assert.False(show.help.transform.parent.gameObject.activeSelf);
    }

    [Fact]
    public void HelpStopsAtItsFirstAndLastPageAndCloseBeforeAPickKeepsMainUIHidden()
    {
        var show = Dinosaur();
        show.BtnOnHelp();
        show.BtnOnHelpLeft();
        Assert.Equal("BaoLong/Help/1", show.help.sprite.name);
        // Seven presses from page 1 would pass page 7 if nothing held it, so the result shows the
        // last page holds.
        for (int i = 0; i < 7; i++) show.BtnOnHelpRight();
        Assert.Equal("BaoLong/Help/7", show.help.sprite.name);
        show.BtnOnHelpClose();
        // Closing help before any pick leaves the main UI hidden, unlike after SetInfor.
        Assert.False(show.mainui.activeSelf);
        Assert.False(show.help.transform.parent.gameObject.activeSelf);
    }

    [Fact]
    public void OneFingerTurnsAndTwoFingersScale()
    {
        var model = Model<Turn>();
        Drag(model, 50);
        // A 50 px drag to the right turns the model by -10 degrees around y.
        Assert.Equal(-10, model.transform.eulerAngles.y, 3);
        Pinch(model, 150, 200);
        // Widening from 100 to 150 and then to 200 px grows the scale from 1 to 1.1, one step per
        // widening frame.
        Assert.Equal(1.1f, model.transform.localScale.x, 3);
        // The new pinch's ratio 1.5 is compared with 1, not the last one's 2, so it grows.
        Pinch(model, 150);
        Assert.Equal(1.15f, model.transform.localScale.z, 3);
    }

    [Fact]
    public void TouchesOverUIChangeNothing()
    {
        var model = Model<Turn>(overUI: true);
        Drag(model, 50);
        Pinch(model, 200);
        // With the pointer over UI, neither the drag nor the pinch reaches the model.
        Assert.Equal(0, model.transform.eulerAngles.y);
        Assert.Equal(1, model.transform.localScale.y);
    }

    [Fact]
    public void ScaleBoundsAreCheckedBeforeTheStep()
    {
        var model = Model<Turn>();
        model.transform.localScale = new Vector3(3.99f, 3.99f, 3.99f);
        Pinch(model, 200, 300);
        // 3.99 is still inside the bound, so one step takes it to 4.04, and the check then refuses
        // the second widening.
        Assert.Equal(4.04f, model.transform.localScale.y, 3);
        model.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
        Pinch(model, 50);
        // At 0.1 a narrowing pinch (100 to 50 px) is refused, so the scale stays put.
        Assert.Equal(0.1f, model.transform.localScale.y, 3);
    }

    [Fact]
    public void TurnRotationTurnsWithOneFingerOnly()
    {
        var model = Model<TurnRotation>();
        Drag(model, 50);
        Pinch(model, 200);
        Assert.Equal(-10, model.transform.eulerAngles.y, 3);
        // The pinch leaves scale at 1, so this component only turns.
        Assert.Equal(1, model.transform.localScale.y);
    }
}
