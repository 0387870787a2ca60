/*
 * Drives the scene through Scene.Frame and uses xUnit to check the scripts' effects on velocities,
 * positions, animator flags and the quit flag. xUnit builds a new Tests instance for each test,
 * and the constructor reloads the static world, so every test starts from the scene Load builds.
 * Small helpers send a click frame or a line followed by idle frames, then read a body's vertical
 * speed or an object's final position.
 */
using UnityEngine;
using Xunit;

public class Tests
{
	public Tests() => Scene.Load();
	static Rigidbody2D Body(string name) => Scene.Find(name).GetComponent<Rigidbody2D>();
	static bool Bool(string name, string key) => Scene.Find(name).GetComponent<Animator>().bools[key];
	static float Click(string name) { Scene.Frame("click"); return Body(name).velocity.y; }
	/// <summary>
	/// The 100 empty frames after the given line give the following and tracking scripts time to
	/// settle before the position is read.
	/// </summary>
	static Vector3 Run(string line, string name) { Scene.Frame(line); for (int i = 0; i < 100; i++) Scene.Frame(""); return Scene.Find(name).transform.position; }

	[Fact] public void HeroJumps()
	{
		Assert.Equal(100, Click("hero"));
		Assert.True(Bool("hero", "isGrounded"));
		Scene.Frame("move hero 0 3");
		Assert.Equal(100, Click("hero"));
		// After the vertical speed is zeroed, the asserts expect a second airborne click to add
		// nothing, and a frame back on the ground at y 0 to allow an airborne jump again.
		Body("hero").velocity.y = 0;
		Assert.Equal(0, Click("hero"));
		Scene.Frame("move hero 0 0");
		Scene.Frame("move hero 0 3");
		Assert.Equal(100, Click("hero"));
	}
	[Fact] public void BirdJumps()
	{
		Scene.Frame("click");
		Assert.Equal(-90, Scene.Find("bird").transform.rotation.eulerAngles.z);
		Scene.Frame("move bird 0 3");
		Assert.Equal(20, Click("bird"));
		Assert.Equal(20, Click("bird"));
		Scene.Frame("move bird 0 0");
		Scene.Frame("move bird 0 3");
		Assert.Equal(30, Click("bird"));
	}
	[Fact] public void CameraFollowsHero()
	{
		Vector3 camera = Run("move hero 5 0", "camera");
		Assert.Equal(6.6, camera.x, 0.05);
		Assert.Equal(0.11f, camera.y);
		Assert.Equal(20, Run("move hero 30 0", "camera").x);
	}
	[Fact] public void TrackerKeepsItsGap()
	{
		Assert.Equal(9, Run("move hero 4 7", "tracker").y);
		Scene.Find("hero").tag = null;
		System.IO.StringWriter error = new();
		System.Console.SetError(error);
		// This object is created after Load, so nothing has sent it Start. With the hero's tag
		// removed, its Start finds no Player and writes an error that names the tag.
		new GameObject("lost").AddComponent<CameraTracksPlayer>().gameObject.SendMessage("Start");
		Assert.Contains("Player", error.ToString());
		Assert.Equal(0, Run("", "lost").y);
	}
	[Fact] public void ButtonClicks()
	{
		Assert.True(Bool("button", "idleClick"));
		Scene.Frame("send button OnCollisionStay2D");
		Assert.True(Bool("button", "click") && !Bool("button", "idleClick"));
		Scene.Frame("send button OnCollisionExit2D");
		Assert.True(!Bool("button", "click") && Bool("button", "idleClick"));
	}
	[Fact] public void SpringPushes()
	{
		Scene.Frame("send spring OnCollisionEnter2D");
		Assert.True(Bool("spring", "idle"));
		// The stub's AddForce in Force mode scales a force of 50 by deltaTime, which gives this
		// speed.
		Assert.Equal(50 * Time.deltaTime, Body("spring").velocity.y);
	}
	[Fact] public void PlatformTurnsSolid()
	{
		Scene.Frame("send platform OnTriggerExit2D");
		Assert.False(Scene.Find("platform").GetComponent<Collider2D>().isTrigger);
	}
	[Fact] public void EscapeQuits()
	{
		Scene.Frame("");
		Assert.False(Application.quitAsked);
		Scene.Frame("esc");
		Assert.True(Application.quitAsked);
	}
}
