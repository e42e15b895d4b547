/*
 * Checks the scene scripts through the stub frame loop, asserting positions, volumes, alphas and
 * callback counts after set numbers of 0.1 s frames. xUnit builds a new Tests instance for each
 * test, so the constructor empties the static scene list, rebuilds it and runs one frame, which
 * gives every script its Start call before the test begins.
 */
using System.Numerics;
using UnityEngine;
using Xunit;
using static MenuCameraControl;
using static Scene;

public class Tests
{
	public Tests() { GameObject.scene.Clear(); Build(); Run(.1f); }

	[Fact]
	public void CakeTimerCountsDown()
	{
		int timeOuts = 0;
		cake.onTimeOut = () => timeOuts++;
		cake.StopAndHide();
		cake.Show();
		// 14 frames after Show, the test expects the cake still active but fully transparent.
		Run(1.4f);
		Assert.Equal((0f, true), (cake._CanvasGroup.alpha, cake.gameObject.activeSelf));
		Run(.5f);
		Assert.Equal(1, cake._CanvasGroup.alpha);
		// 40 more frames; the bar should end at 0.1, with exactly one time-out and the cake
		// hidden.
		Run(4);
		Assert.Equal((.1f, 1, false), (cake._ProgressBar.anchorMax.X, timeOuts, cake.gameObject.activeSelf));
	}

	[Fact]
	public void CakeTimerStopsAndDisables()
	{
		cake.onTimeOut = () => Assert.Fail("time out");
		// The constructor's single frame already leaves the cake inactive.
		Assert.False(cake.gameObject.activeSelf);
		cake.Show();
		Run(2.5f);
		cake.StopAndHide();
		// Any time-out during these 50 frames after StopAndHide fails the test through the
		// callback.
		Run(5);
		cake.disable = true;
		cake.Show();
		Assert.False(cake.gameObject.activeSelf);
	}

	[Fact]
	public void CameraMovesToGameAndBack()
	{
		int events = 0;
		onMoveToGameBegin = onMoveToGameFinish = onMoveToMenuFinish = () => events++;
		camera.MoveToGame();
		// MoveToGame must fire the begin callback at once, before the camera leaves z = -10.
		Assert.Equal((-10f, 1), (camera.transform.position.Z, events));
		Run(2.1f);
		Assert.Equal((10f, 2), (camera.transform.position.Z, events));
		camera.MoveToMenu();
		Run(2.1f);
		Assert.Equal((-10f, 3), (camera.transform.position.Z, events));
	}

	[Fact]
	public void ContextMenuPlacesCamera()
	{
		camera._CameraPosition = .5f;
		Menu(camera, "UpdateCameraPos");
		// Halfway between pos0 (0, 0, -10) and pos1 (0, 2, 10) is (0, 1, 0).
		Assert.Equal(new Vector3(0, 1, 0), camera.transform.position);
	}

	[Fact]
	public void MusicFadesInAndStops()
	{
		// After the constructor's frame, the music is expected silent and not yet playing.
		Assert.Equal((0f, false), (audio.volume, audio.isPlaying));
		Run(1.3f);
		Assert.Equal((.35f, true), (audio.volume, audio.isPlaying));
		music.Stop();
		Run(.7f);
		Assert.Equal(0, audio.volume);
	}

	[Fact]
	public void PointsPopupShowsPointsAndDies()
	{
		popup.SetPoints(250);
		popup.Kill();
		Assert.Equal(("250", null), (popup._PointsText.text, GameObject.Find("Popup")));
	}

	[Fact]
	public void AutoRotateTurnsAboutWorldY()
	{
		// This quaternion is a 90° turn about Z; one second of spinning about Y should bring X to
		// 0.5 within three decimals.
		spinner.transform.rotation = new Quaternion(0, 0, .7071068f, .7071068f);
		Run(1);
		Assert.Equal(.5, spinner.transform.rotation.X, 3);
	}

	[Fact]
	public void SpriteWandersWithinRangeAndTurns()
	{
		var transform = sprite.transform;
		Run(5);
		// The sprite must have moved off the origin but stayed within 2 units of it, in the z = 0
		// plane.
		Assert.InRange(transform.position.Length(), .001f, 2);
		Assert.Equal(0, transform.position.Z);
		Assert.NotEqual(Quaternion.Identity, transform.rotation);
	}
}
