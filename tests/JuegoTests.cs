// The jobs of ../shared/JOBS.md, played through the example's scenes. One class: the engine's
// stand-in holds static state, so the tests run one at a time.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class JuegoTests
{
	/// <summary>
	/// Find sees only active objects in the scene, so a null here means the object is inactive,
	/// destroyed or a prefab.
	/// </summary>
	static GameObject O(string nombre) => GameObject.Find(nombre);
	static string Texto(string nombre) => O(nombre).GetComponent<Text>().text;
	static string Anim() => O("Hand").GetComponent<Animator>().estado;
	/// <summary>
	/// The names of the clips played on the object's AudioSource since its last Stop, oldest first.
	/// </summary>
	static List<string> Sonidos(string nombre = "Main Camera") => O(nombre).GetComponent<AudioSource>().sonando.Select(c => c.name).ToList();

	/// <summary>
	/// Commands go through Ejemplo.Comando, so each message or contact also runs one frame and a
	/// script's exception is printed rather than thrown; only the asserts fail a test.
	/// </summary>
	static void Juega(params string[] comandos)
	{
		foreach (var c in comandos)
			Ejemplo.Comando(c);
	}

	[Fact]
	public void BunkerLoadsIntroAfterTwoSeconds()
	{
		Ejemplo.Carga("Bunker");
		// Carga already ran one frame; "wait 1.875" adds 15 more (t from 0 to 1.75), 2 s of frames
		// in all, and the scene is still Bunker; the next frame switches it.
		Juega("wait 1.875");
		Assert.Equal("Bunker", SceneManager.actual);
		Juega("wait 0.125");
		Assert.Equal("Intro", SceneManager.actual);
	}

	[Fact]
	public void MenuQuitsAndPlays()
	{
		Ejemplo.Carga("Intro");
		Juega("Eventos Salir");
		Assert.True(Application.cerrada);
		Juega("Eventos Jugar");
		Assert.Equal("Darts", SceneManager.actual);
	}

	[Fact]
	public void JugarStoresFifteenWhenNoneAndLoadsDarts()
	{
		Ejemplo.Carga("Darts");
		// With no key, GetInt returns 0.
		PlayerPrefs.valores.Remove("Darts");
		Juega("ButtonEvents Jugar");
		Assert.Equal(15, PlayerPrefs.GetInt("Darts"));
		Assert.NotNull(O("GameBrain2"));
		Assert.Null(O("PanelAds"));
	}

	[Fact]
	public void JugarKeepsAStoredCountAndReplacesZero()
	{
		Ejemplo.Carga("Darts");
		PlayerPrefs.SetInt("Darts", 7);
		Juega("ButtonEvents Jugar");
		Assert.Equal(7, PlayerPrefs.GetInt("Darts"));
		PlayerPrefs.SetInt("Darts", 0);
		Juega("ButtonEvents Jugar");
		Assert.Equal(15, PlayerPrefs.GetInt("Darts"));
	}

	[Fact]
	public void GunStartShowsTwentyFiveDarts()
	{
		Ejemplo.Carga("Darts");
		Assert.Equal("Darts: 25", Texto("TextDardos"));
		Assert.Equal(new[] { "buttonSound" }, Sonidos());
	}

	[Fact]
	public void AimShowsTheBoteAndPlaysEachClipAtRest()
	{
		Ejemplo.Carga("Darts");
		Juega("GameBrain2 DesactivaFoto");
		var clips = new[] { "Take 001", "Take 001 1", "Take 001 2", "Take 001 3" };
		for (int i = 0; i < 4; i++)
		{
			// Hidden before each aim, so the NotNull below shows that the aim message itself
			// brings it back.
			O("BoteMano").SetActive(false);
			Juega("Arma Mueve" + (i + 1));
			Assert.NotNull(O("BoteMano"));
			Assert.Equal(clips[i], Anim());
			Assert.Equal("(-0.07, -0.82, -7.62)", O("Hand").transform.position.ToString());
		}
	}

	[Fact]
	public void ThrowLaunchesADartAndTheHandComesBack()
	{
		Ejemplo.Carga("Darts");
		Juega("GameBrain2 DesactivaFoto", "Arma Dispara");
		var dardo = O("Dardo(Clone)");
		Assert.Equal("Darts: 24", Texto("TextDardos"));
		Assert.Equal("aireSound", Sonidos().Last());
		// Positions are compared through ToString, that is to two decimals.
		Assert.Equal(O("Sight").transform.position.ToString(), dardo.transform.position.ToString());
		Assert.Equal("(180.00, 0.00, 0.00)", dardo.transform.eulerAngles.ToString());
		// With the positions the example builds, Sight (0, 1, 0) minus Arma (0, -0.5, -7) is (0,
		// 1.5, 7), so the expected force is (0, 495, 2310).
		var fuerza = (O("Sight").transform.position - O("Arma").transform.position) * 330;
		Assert.Equal(fuerza.ToString(), dardo.GetComponent<Rigidbody>().fuerza.ToString());
		Assert.Null(O("BoteMano"));
		Assert.Equal("Take 001 0", Anim());
		Juega("wait 0.125");
		Assert.Equal(-1.82f, O("Hand").transform.position.y, 3);
		Assert.Null(O("BoteMano"));
		Juega("wait 0.25");
		Assert.NotNull(O("BoteMano"));
		Assert.Equal("Take 001", Anim());
	}

	[Fact]
	public void CambiaAnimaWrapsAfterTheFourthClip()
	{
		Ejemplo.Carga("Darts");
		Juega("GameBrain2 DesactivaFoto");
		foreach (var clip in new[] { "Take 001", "Take 001 1", "Take 001 2", "Take 001 3", "Take 001" })
		{
			Juega("Hand CambiaAnima");
			Assert.Equal(clip, Anim());
		}
	}

	[Fact]
	public void DisparaWithNoneLeftHidesTheShootButton()
	{
		Ejemplo.Carga("Darts");
		Juega("GameBrain2 DesactivaFoto");
		for (int i = 0; i < 25; i++)
			Juega("Arma Dispara");
		Assert.Equal("Darts: 0", Texto("TextDardos"));
		Assert.NotNull(O("BotonShoot"));
		// Counts the throw sounds so far, so the 26th Dispara can be shown to play none.
		var lanzados = Sonidos().Count(s => s == "aireSound");
		Juega("Arma Dispara");
		Assert.Null(O("BotonShoot"));
		Assert.Equal("Darts: 0", Texto("TextDardos"));
		Assert.Equal(lanzados, Sonidos().Count(s => s == "aireSound"));
		Juega("ButtonEvents Ads");
		Assert.Equal("Darts: 10", Texto("TextDardos"));
	}

	[Fact]
	public void DartPopsABalloonOrSticksAndZooms()
	{
		Ejemplo.Carga("Darts");
		Juega("GameBrain2 DesactivaFoto", "Arma Dispara");
		var globo = O("Generador").transform.GetChild(0).gameObject;
		Juega($"hit Dardo(Clone) {globo.name}");
		Assert.DoesNotContain(globo, GameObject.escena);
		Assert.Null(O("Dardo(Clone)"));
		Assert.NotNull(O("GloboRoto(Clone)"));
		Assert.Equal("bombaSound", Sonidos().Last());
		// Two seconds are 16 frames, after which the broken-balloon clone is gone.
		Juega("wait 2");
		Assert.Null(O("GloboRoto(Clone)"));

		Juega("Arma Dispara", "hit Dardo(Clone) Papel");
		Assert.Null(O("Dardo(Clone)"));
		var clavado = O("PadreDardos").transform.GetChild(0);
		Assert.Equal("DardoClavado(Clone)", clavado.gameObject.name);
		Assert.Equal("(180.00, 0.00, 0.00)", clavado.eulerAngles.ToString());
		Assert.Equal("pegaSound", Sonidos().Last());
		Juega("wait 1");
		Assert.Equal("(0.00, 3.52, -4.17)", O("Main Camera").transform.position.ToString());
		Assert.Equal("zoomSound", Sonidos().Last());
		Juega("wait 2");
		Assert.Equal("(0.00, 1.00, -8.00)", O("Main Camera").transform.position.ToString());
		Assert.Equal(13, O("Main Camera").transform.eulerAngles.x);
	}

	[Fact]
	public void PhotoFlowSwitchesViewsAndClearsTheBoard()
	{
		Ejemplo.Carga("Darts");
		Assert.Null(O("Hand"));
		Assert.NotNull(O("BotonFoto"));
		Assert.NotNull(O("PlanoCamara"));
		Assert.Null(O("BotonShoot"));
		Juega("GameBrain2 PreviewFoto");
		Assert.NotNull(O("PreviewCamara"));
		Assert.NotNull(O("Paloma"));
		Juega("GameBrain2 DesactivaFoto", "Arma Dispara", "hit Dardo(Clone) Papel");
		Assert.Null(O("PlanoCamara"));
		Assert.Null(O("Paloma"));
		Assert.NotNull(O("BotonShoot"));
		Assert.NotNull(O("Hand"));
		Assert.True(O("Generador").transform.childCount >= 3);
		Assert.Equal(1, O("PadreDardos").transform.childCount);
		Assert.Contains("inflaSound", Sonidos());
		Juega("GameBrain2 ActivaFoto");
		Assert.Equal(0, O("Generador").transform.childCount);
		Assert.Equal(0, O("PadreDardos").transform.childCount);
		Assert.Null(O("Hand"));
		Juega("GameBrain2 Reinicia");
		Assert.Empty(Sonidos());
	}

	[Fact]
	public void BalloonWavesFollowTheColourRules()
	{
		Ejemplo.Carga("Darts");
		// A fixed seed makes the 30 waves the same on each run.
		UnityEngine.Random.InitState(3);
		// Each row: its y offset, the colour of a balloon near the centre, of one further out, and
		// of its mirror when far out or near.
		var filas = new[] { (0f, "Amarillo", "Verde", "Rojo", "Azul"), (-1.2f, "Rojo", "Azul", "Amarillo", "Verde"), (-2.4f, "Amarillo", "Rojo", "Azul", "Verde") };
		var vistos = new HashSet<string>();
		var generador = O("Generador").transform;
		for (int ola = 0; ola < 30; ola++)
		{
			Juega("Generador Genera");
			var globos = Enumerable.Range(0, generador.childCount).Select(i => generador.GetChild(i)).ToList();
			int k = 0;
			foreach (var (y, centro, lado, lejos, cerca) in filas)
			{
				var primero = globos[k++];
				var x = primero.position.x;
				// Generador sits at y 2.5, so the rows are expected at 2.5, 1.3 and 0.1.
				Assert.Equal(2.5f + y, primero.position.y, 4);
				Assert.Equal(180, primero.eulerAngles.y);
				// An |x| below 0.3 takes the centre colour, any other x the side colour; e.g. x
				// 0.6 in the top row gives GloboVerde(Clone).
				var color = "Globo" + (Mathf.Abs(x) < 0.3f ? centro : lado) + "(Clone)";
				Assert.Equal(color, primero.gameObject.name);
				vistos.Add(color + y);
				// Only a first balloon with |x| above 0.5 has a mirror at -x, coloured far above
				// 0.7 and near otherwise: x 0.6 in the top row gives GloboAzul(Clone) at -0.6.
				if (Mathf.Abs(x) > 0.5f)
				{
					var espejo = globos[k++];
					Assert.Equal(-x, espejo.position.x, 4);
					Assert.Equal(2.5f + y, espejo.position.y, 4);
					color = "Globo" + (Mathf.Abs(x) > 0.7f ? lejos : cerca) + "(Clone)";
					Assert.Equal(color, espejo.gameObject.name);
					vistos.Add(color + y + "espejo");
				}
			}
			// Every child was checked, so the wave holds no balloon beyond these rules.
			Assert.Equal(globos.Count, k);
			// ActivaFoto empties Generador, as PhotoFlowSwitchesViewsAndClearsTheBoard shows, so
			// each wave is read on its own.
			Juega("GameBrain2 ActivaFoto");
		}
		// Three rows with four colour cases each: centre, side, far mirror and near mirror.
		Assert.Equal(12, vistos.Count);
	}

	[Fact]
	public void RewardAdGrantsDartsAndShowsTheVideo()
	{
		Ejemplo.Carga("Darts");
		Assert.True(Advertisement.inicializado);
		var mostrados = Advertisement.mostrados;
		Juega("ButtonEvents Ads");
		Assert.Equal("Darts: 36", Texto("TextDardos"));
		Assert.Equal(mostrados + 1, Advertisement.mostrados);
		// PanelAds was built at x 3 with no parent, so a zero localPosition means it was moved to
		// the origin.
		Assert.Equal("(0.00, 0.00, 0.00)", O("PanelAds").transform.localPosition.ToString());
		Assert.Equal("diezSound", Sonidos().Last());
		Assert.Null(O("BotonShoot"));
		Juega("ButtonEvents CerrarAds");
		Assert.Null(O("PanelAds"));
		Assert.NotNull(O("BotonShoot"));
		Juega("Arma Gana30");
		Assert.Equal("Darts: 67", Texto("TextDardos"));
	}

	[Fact]
	public void EcosystemSpawnsBiosAndFeedsOnContact()
	{
		Ejemplo.Carga("Ecosystem");
		// 19 frames (t from 0 to 2.25) plus the load frame, 2.5 s of frames in all.
		Juega("wait 2.375");
		var bios = GameObject.escena.Where(g => g.name == "Bio(Clone)").ToList();
		Assert.Equal(2, bios.Count);
		foreach (var bio in bios)
		{
			Assert.Same(O("Ecosystem").transform, bio.transform.parent);
			Assert.InRange(bio.transform.position.x, -5, 4);
			Assert.Equal(1, bio.transform.position.y);
		}
		// A contact with an object that is not a Bio makes no BioPlayer.
		Juega("hit FoodGenerator ScoreText");
		Assert.Null(O("BioPlayer(Clone)"));
		Juega("hit FoodGenerator Bio(Clone)");
		Assert.Equal("(0.00, 1.00, 0.00)", O("BioPlayer(Clone)").transform.position.ToString());
		Assert.Same(O("Ecosystem").transform, O("BioPlayer(Clone)").transform.parent);
	}

	[Fact]
	public void ScoreCountsAndGameOverLoads()
	{
		Ejemplo.Carga("Ecosystem");
		Juega("ScoreCounter EnemyDown", "ScoreCounter EnemyDown");
		Assert.Equal("Score: 2", Texto("ScoreText"));
		Assert.Equal(2, PlayerPrefs.GetInt("Score"));
		Juega("ScoreCounter GameOver");
		Assert.Equal("GameOver", SceneManager.actual);
	}

	[Fact]
	public void DamageShowsTheFlooredPercentage()
	{
		// 0.456 is expected as 45: 45.6 floored, not rounded to 46.
		PlayerPrefs.SetFloat("score", 0.456f);
		Ejemplo.Carga("GameOver");
		Assert.Equal("Damage: 45 %", Texto("ScoreText"));
	}

	[Fact]
	public void EachPlayMethodPlaysItsOwnClip()
	{
		Ejemplo.Carga("Darts");
		// Each SoundManager method whose name starts with Play is sent to the camera, which holds
		// the SoundManager.
		foreach (var m in typeof(SoundManager).GetMethods().Where(m => m.Name.StartsWith("Play")))
		{
			Juega("Main Camera " + m.Name);
			// The expected clip is the method name without Play and with its first letter lowered,
			// matching the field names Ejemplo gave the clips: PlayXyzSound expects xyzSound.
			Assert.Equal(char.ToLower(m.Name[4]) + m.Name.Substring(5), Sonidos().Last());
		}
	}

	[Fact]
	public void TelevisionShowsTheNextVideoEachSecondWhileOn()
	{
		Ejemplo.Carga("Intro");
		// Names of the videos that are active, since O finds only active objects.
		string Visible() => string.Join(" ", new[] { "Video1", "Video2", "Video3" }.Where(v => O(v) != null));
		Juega("wait 2");
		Assert.Equal("", Visible());
		Juega("GameBrain Pasos 10");
		// Television.TickVideos shows video conteo - 1 and resets conteo after the last, so the
		// fourth tick shows Video1 again.
		foreach (var video in new[] { "Video1", "Video2", "Video3", "Video1" })
		{
			Juega("wait 1");
			Assert.Equal(video, Visible());
		}
		Juega("GameBrain Reinicia", "wait 2");
		Assert.Equal("Video1", Visible());
	}

	[Fact]
	public void IntroCameraFollowsTheSteps()
	{
		Ejemplo.Carga("Intro");
		var camara = O("Main Camera").transform;
		Assert.Same(O("PadreAnimacion").transform, camara.parent);
		Juega("GameBrain Pasos 1");
		Assert.Equal(new[] { "musicaIntroSound" }, Sonidos("Sonidos"));
		Juega("GameBrain Pasos 11");
		Assert.Same(O("PadreSenoidal").transform, camara.parent);
		Assert.Equal("(1.50, 1.70, 0.60)", camara.position.ToString());
		// Transform keeps eulerAngles in the range 0 to 360, so a negative angle reads back
		// shifted by 360.
		Assert.Equal(270, camara.eulerAngles.y);
		Juega("GameBrain TiraBotes");
		Assert.Same(O("PadreTiraBotes").transform, camara.parent);
		Assert.Equal(O("PadreTiraBotes").transform.position.ToString(), camara.position.ToString());
		// 45 is the y angle Ejemplo gave PadreTiraBotes.
		Assert.Equal(45, camara.eulerAngles.y);
		Juega("GameBrain Reinicia");
		Assert.Same(O("PadreAnimacion").transform, camara.parent);
		// The position Ejemplo built the camera at.
		Assert.Equal("(0.00, 1.00, -10.00)", camara.position.ToString());
		Assert.NotNull(O("BotonStart"));
		// Only Stop clears the list of played clips, so an empty list means the AudioSource was
		// stopped.
		Assert.Empty(Sonidos("Sonidos"));
	}
}
