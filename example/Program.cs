/*
 * Builds a small scene of game scripts, logs their callbacks, then steps frames in twenty rounds
 * while moving the camera, showing and hiding the cake timer and stopping the music at set rounds,
 * printing state after each. It ends by placing the camera through a context-menu method, showing
 * a disabled cake and killing the points popup. Scene keeps all objects in static fields shared
 * with the tests, so Build must run before Run or Menu.
 */
using System.Linq;
using System.Numerics;
using System.Reflection;
using UnityEngine;
using static MenuCameraControl;
using static Scene;
using static System.Console;

Build();
// The chained assignment gives all three static camera callbacks the same logger.
onMoveToGameBegin = onMoveToGameFinish = onMoveToMenuFinish = () => WriteLine($"camera at {camera.transform.position}");
cake.onTimeOut = () => WriteLine("cake time out");
for (int i = 0; i < 20; i++)
{
	// The first round runs one 0.1 s frame and later rounds five, so round 1 ends at 0.6 s of
	// simulated time.
	Run(i == 0 ? .1f : .5f);
	WriteLine($"camera {camera.transform.position}, music {audio.volume} {audio.isPlaying}, cake {cake._CanvasGroup.alpha} {cake._ProgressBar.anchorMax.X} {cake.gameObject.activeSelf}");
	if (i == 1) { camera.MoveToGame(); cake.Show(); }
	if (i == 5) cake.StopAndHide();
	if (i == 7) { camera.MoveToMenu(); music.Stop(); cake.Show(); }
}
camera._CameraPosition = .5f;
Menu(camera, "UpdateCameraPos");
cake.disable = true;
cake.Show();
popup.SetPoints(250);
popup.Kill();
WriteLine($"camera {camera.transform.position}, cake {cake.gameObject.activeSelf}, popup {popup._PointsText.text} {GameObject.Find("Popup") == null}, spinner {spinner.transform.rotation}, sprite {sprite.transform.rotation} {sprite.transform.position}");

public static class Scene
{
	public static MenuCameraControl camera;
	public static MainMusic music;
	public static AudioSource audio;
	public static CakeTimer cake;
	public static PointsPopup popup;
	public static MC_AutoRotate spinner;
	public static SpriteRotator sprite;

	public static void Build()
	{
		camera = new GameObject().AddComponent<MenuCameraControl>();
		// pos0 and pos1 are bare Transforms on no GameObject, used only as position and rotation
		// holders.
		camera.pos0 = new Transform { position = new Vector3(0, 0, -10) };
		camera.pos1 = new Transform { position = new Vector3(0, 2, 10) };
		camera.pos1.Rotate(new Vector3(30, 90, 0));
		audio = new GameObject().AddComponent<AudioSource>();
		// The music script goes on the AudioSource's own GameObject.
		music = audio.gameObject.AddComponent<MainMusic>();
		cake = new GameObject().AddComponent<CakeTimer>();
		cake._CanvasGroup = cake.gameObject.AddComponent<CanvasGroup>();
		cake._ProgressBar = new RectTransform();
		// Naming the object lets GameObject.Find show whether Kill removed it.
		popup = new GameObject("Popup").AddComponent<PointsPopup>();
		popup._PointsText = popup.gameObject.AddComponent<UnityEngine.UI.Text>();
		spinner = new GameObject().AddComponent<MC_AutoRotate>();
		spinner.rotation = new Vector3(0, 90, 0);
		sprite = new GameObject().AddComponent<SpriteRotator>();
		sprite._Rotation = new Vector3(0, 0, 45);
		sprite._MushroomMove = new Vector3(2, .5f, 0);
	}

	public static void Run(float seconds)
	{
		// The 0.05 start makes the frame count the seconds in tenths: 1.4 runs t = 0.05 to 1.35,
		// which is 14 frames.
		for (float t = .05f; t < seconds; t += .1f) GameObject.Frame(.1f);
	}

	/// <summary>
	/// Searches public and private methods for a ContextMenu attribute with this item name and
	/// invokes the first match without arguments; First throws if none matches.
	/// </summary>
	public static void Menu(MonoBehaviour script, string item) => script.GetType().GetRuntimeMethods().First(m => m.GetCustomAttribute<ContextMenu>()?.menuItem == item).Invoke(script, null);
}
