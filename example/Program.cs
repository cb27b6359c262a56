// Plays the engine's part for one short visit: builds each scene's objects in code, sends
// Awake, Start and Update, presses buttons, feeds touches, and prints what each step did.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

Image Img(string name) => new GameObject(name).AddComponent<Image>();
// Sends Awake to every component before any Start, as a scene load does, so a Start can use what
// another object's Awake set up, such as ShowDinosaur.Instance.
void Load(params Component[] scene) { foreach (var c in scene) c.gameObject.SendMessage("Awake"); foreach (var c in scene) c.gameObject.SendMessage("Start"); }
// Each frame moves the shared clock on by 0.3 s and replaces the touches wholesale; no argument
// means no touch. It then sends Update only to the objects that Scene() lists as active.
void Frame(params Touch[] touches) { Input.touches = touches; Time.time += 0.3f; foreach (var c in Scene()) c.gameObject.SendMessage("Update"); }
// Only x is used: position places the finger, and deltaPosition is how far it moved this frame.
Touch Finger(TouchPhase phase, float x, float dx = 0) => new Touch { phase = phase, position = new Vector2(x, 0), deltaPosition = new Vector2(dx, 0) };
void Say(string step) => Console.WriteLine(step);

var start = new GameObject("Canvas").AddComponent<StartUI>();
start.quit = new GameObject("QuitQuestion");
// Start is expected to hide the quit question, so this prints False.
Load(start); Say($"Start screen: question shown {start.quit.activeSelf}");
start.BtnOnQuit(); Say($"Quit: question shown {start.quit.activeSelf}");
start.BtnOnQuitN(); Say($"No: question shown {start.quit.activeSelf}");
start.BtnOnPhoto(); Say($"Photo: opened link {Application.openedURL}");
// BtnOnStart goes to the Loading scene first. The next line plays that scene, whose Start opens
// the scene named in Globe.loadName.
start.BtnOnStart(); Say($"Start: scene {SceneManager.GetActiveScene().name}");
Load(new GameObject("Loading").AddComponent<Loading>()); Say($"Loading: scene {SceneManager.GetActiveScene().name}");

var scan = new GameObject("Scan").AddComponent<ShowScan>();
scan.img_scan = Img("ScanImage");
scan.spr_scan = new[] { "scan0", "scan1", "scan2", "scan3" }.Select(Resources.Load<Sprite>).ToArray();
var show = new GameObject("ShowDinosaur").AddComponent<ShowDinosaur>();
show.mainui = new GameObject("MainUI");
show.help = Img("Help");
// Opening and closing help toggles this parent, so the help image must have one.
show.help.transform.parent = new GameObject("HelpPanel").transform;
show.dinosaur = Img("Dinosaur");
show.dinosaurFunfact = Img("FunFact");
show.img_colorTex = new[] { Img("Tex0"), Img("Tex1"), Img("Tex2") };
var model = new GameObject("Model").AddComponent<Turn>();
var model2 = new GameObject("Model2").AddComponent<TurnRotation>();
// Only active objects get Update, so switching a model off takes it out of later frames.
Component[] Scene() => new Component[] { scan, show, model, model2 }.Where(c => c.gameObject.activeSelf).ToArray();
// The second model starts off, so the first touches reach only Turn until the two swap before the
// last drag.
model2.gameObject.SetActive(false);
Load(Scene());
Frame(); Say($"Scan: frame {scan.img_scan.sprite.name}");
Frame(); Say($"Scan: frame {scan.img_scan.sprite.name}");

// The AR camera finds the card of dinosaur 1.
scan.img_scan.gameObject.SetActive(false);
// SetInfor picks the dinosaur by index and loads its fun fact and textures.
ShowDinosaur.Instance.SetInfor(1);
Say($"Card found: fun fact {show.dinosaurFunfact.sprite.name}, textures {string.Join(" ", show.img_colorTex.Select(i => i.sprite.name))}");
Frame(); Say($"Dinosaur: frame {show.dinosaur.sprite.name}");
Frame(); Say($"Dinosaur: frame {show.dinosaur.sprite.name}");

show.BtnOnHelp(); Say($"Help: page {show.help.sprite.name}, main UI shown {show.mainui.activeSelf}");
show.BtnOnHelpRight(); Say($"Right: page {show.help.sprite.name}");
show.BtnOnHelpLeft(); Say($"Left: page {show.help.sprite.name}");
show.BtnOnHelpClose(); Say($"Close: main UI shown {show.mainui.activeSelf}");

Frame(Finger(TouchPhase.Moved, 0, 50)); Say($"One finger 50 px: model angle {model.transform.eulerAngles.y}");
// Both fingers land 200 px apart; the next two frames widen the gap to 300 and then 400 px, so the
// model grows.
Frame(Finger(TouchPhase.Began, 0), Finger(TouchPhase.Began, 200));
Frame(Finger(TouchPhase.Moved, 0), Finger(TouchPhase.Moved, 300));
Frame(Finger(TouchPhase.Moved, 0), Finger(TouchPhase.Moved, 400)); Say($"Two fingers spread: model scale {model.transform.localScale.y:0.00}");
model.gameObject.SetActive(false);
model2.gameObject.SetActive(true);
// Only TurnRotation gets this drag, which goes the other way.
Frame(Finger(TouchPhase.Moved, 0, -100)); Say($"One finger -100 px: second model angle {model2.transform.eulerAngles.y}");

start.BtnOnQuit(); Say($"Quit: question shown {start.quit.activeSelf}");
start.BtnOnQuitY(); Say($"Yes: app quit {Application.quitCalled}");
