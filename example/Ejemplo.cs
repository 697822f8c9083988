// The host's part: registers the scenes, built from the real scripts with their public fields filled
// as the scenes fill them, loads the first one and reads typed commands, one a line:
//   <object> <Message> [argument]   a message, as a button or an animation event sends it
//   wait <seconds>                  runs frames
//   hit <object> <other>            a contact that physics reports
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Ejemplo
{
	/// <summary>
	/// Loads the scene named by the first argument, or Bunker without one, then prints the active
	/// objects after the load and after each command line; the loop ends when input runs out or a
	/// script calls Application.Quit.
	/// </summary>
	public static void Main(string[] args)
	{
		Carga(args.Length > 0 ? args[0] : "Bunker");
		Muestra();
		string linea;
		while (!Application.cerrada && (linea = Console.ReadLine()) != null)
		{
			Comando(linea);
			Muestra();
		}
	}

	public static void Carga(string nombre)
	{
		// Each call writes the registrations again, so Carga can run more than once in a process,
		// as the tests do; the Bunker scene is a single IntroBunker object.
		SceneManager.escenas["Bunker"] = () => new GameObject("IntroBunker").AddComponent<IntroBunker>();
		SceneManager.escenas["Intro"] = Intro;
		SceneManager.escenas["Darts"] = Darts;
		SceneManager.escenas["Ecosystem"] = Ecosystem;
		SceneManager.escenas["GameOver"] = () => new GameObject("LoadScorePrefab").AddComponent<LoadScorePrefab>().scoreText = Texto("ScoreText");
		SceneManager.LoadScene(nombre);
		// One frame right after the load runs Start, then Update, of the new scene's scripts and
		// advances Time.time by 0.125.
		Engine.Frame();
	}

	// A message or a contact is followed by one frame.
	public static void Comando(string linea)
	{
		try
		{
			if (linea.StartsWith("wait "))
			{
				// Counts simulated seconds in steps of Time.deltaTime: with 0.125, "wait 1" runs 8
				// frames, "wait 0.1" still runs 1 and "wait 0" runs none.
				for (float t = 0; t < float.Parse(linea.Substring(5)); t += Time.deltaTime)
					Engine.Frame();
				return;
			}
			var golpe = linea.StartsWith("hit ");
			var resto = golpe ? linea.Substring(4) : linea;
			var objeto = Busca(ref resto);
			if (objeto == null)
			{
				Console.WriteLine("no active object: " + linea);
				return;
			}
			if (golpe)
			{
				// The second name is matched in what is left after the first; if it names no
				// active object, the contact still goes out with a null gameObject.
				var otro = Busca(ref resto);
				// Both contact forms go to every script with DontRequireReceiver, so whichever of
				// the 3D or 2D handler a script defines runs, and the other is skipped without a
				// warning.
				objeto.SendMessage("OnCollisionEnter", new Collision { gameObject = otro }, SendMessageOptions.DontRequireReceiver);
				objeto.SendMessage("OnTriggerEnter2D", new Collider2D { gameObject = otro }, SendMessageOptions.DontRequireReceiver);
			}
			else
			{
				// A count of 2 keeps the whole remainder, spaces included, as one argument.
				var partes = resto.Split(' ', 2);
				// A numeric argument travels as int, any other as string, and none as null:
				// "GameBrain Pasos 10" calls Pasos with 10. RequireReceiver applies here, so a
				// misspelled message is reported.
				objeto.SendMessage(partes[0], partes.Length < 2 ? null : int.TryParse(partes[1], out var n) ? n : partes[1]);
			}
			Engine.Frame();
		}
		catch (Exception e)
		{
			// Reflection wraps an exception thrown by a script in TargetInvocationException, so
			// the inner message is printed; parse errors from wait are caught here as well.
			Console.WriteLine((e.InnerException ?? e).Message);
		}
	}

	// The active object whose name, the longest, starts the text; names may hold spaces.
	static GameObject Busca(ref string resto)
	{
		var texto = resto;
		// Appending a space to both sides makes a name match only as a whole word: "Main Camera X"
		// matches Main Camera, and "Dardo(Clone)" does not match an object named Dardo. MaxBy
		// gives null when nothing matches.
		var objeto = GameObject.escena.Where(g => g.activeInHierarchy && (texto + " ").StartsWith(g.name + " ")).MaxBy(g => g.name.Length);
		if (objeto != null)
			resto = resto.Substring(objeto.name.Length).Trim();
		return objeto;
	}

	static void Muestra()
	{
		Console.WriteLine($"== {SceneManager.actual}, ads shown: {Advertisement.mostrados}");
		foreach (var g in GameObject.escena.Where(g => g.activeInHierarchy))
		{
			var linea = "  " + g.name + " " + g.transform.position;
			if (g.GetComponent<Text>() is Text t)
				linea += " \"" + t.text + "\"";
			if (g.GetComponent<Animator>() is Animator a)
				linea += " anim: " + a.estado;
			if (g.GetComponent<AudioSource>() is AudioSource s)
				linea += " sounds: " + string.Join(", ", s.sonando.Select(c => c.name));
			Console.WriteLine(linea);
		}
	}

	static GameObject Objeto(string nombre, GameObject padre = null, float x = 0, float y = 0, float z = 0)
	{
		var g = new GameObject(nombre);
		// The parent is set first, so the coordinates given are world coordinates and
		// localPosition becomes their difference from the parent's position.
		g.transform.parent = padre?.transform;
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	static Text Texto(string nombre) => new GameObject(nombre).AddComponent<Text>();
	static Button Boton(string nombre) => new GameObject(nombre).AddComponent<Button>();

	// A SoundManager with its AudioSource, each clip named after its field.
	static GameObject Sonidos(string nombre, float x = 0, float y = 0, float z = 0)
	{
		var g = Objeto(nombre, null, x, y, z);
		g.AddComponent<AudioSource>();
		var s = g.AddComponent<SoundManager>();
		// Every public AudioClip field gets a clip named after the field, so the clips listed by
		// Muestra and the tests read as field names.
		foreach (var f in typeof(SoundManager).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
			f.SetValue(s, new AudioClip { name = f.Name });
		return g;
	}

	static GameObject Prefab(string nombre, string tag = "Untagged")
	{
		// Kept out of the scene: its scripts get no frames and Find does not see it, while its
		// Instantiate clones join the scene.
		var g = GameObject.Prefab(nombre);
		g.tag = tag;
		return g;
	}

	static void Intro()
	{
		var sonidos = Sonidos("Sonidos");
		new GameObject("Eventos").AddComponent<Eventos>();
		var brain = new GameObject("GameBrain").AddComponent<GameBrain>();
		brain.manejadorSonidos = sonidos;
		brain.camaraJuego = Objeto("Main Camera", null, 0, 1, -10);
		brain.padreAnimacion = Objeto("PadreAnimacion");
		brain.padreSenoidal = Objeto("PadreSenoidal", null, 1, 1, 1);
		brain.padreTiraBotes = Objeto("PadreTiraBotes", null, 0, 2, -3);
		brain.padreTiraBotes.transform.eulerAngles = new Vector3(0, 45, 0);
		brain.television = Objeto("Television");
		var tele = brain.television.AddComponent<Television>();
		tele.videos = new[] { "Video1", "Video2", "Video3" }.Select(v => Objeto(v, brain.television)).ToArray();
		foreach (var video in tele.videos)
			video.SetActive(false);
		brain.botonStart = Boton("BotonStart");
		brain.botonStart.gameObject.SetActive(false);
	}

	static void Darts()
	{
		// This camera doubles as the scene's sound manager, given to the gun, the button events
		// and GameBrain2.
		var camara = Sonidos("Main Camera", 0, 1, -8);
		camara.transform.eulerAngles = new Vector3(13, 0, 0);
		var generador = Objeto("Generador", null, 0, 2.5f, 0);
		var bombas = generador.AddComponent<GeneraBombas>();
		bombas.globoRojo = Prefab("GloboRojo", "Globo");
		bombas.globoVerde = Prefab("GloboVerde", "Globo");
		bombas.globoAmarillo = Prefab("GloboAmarillo", "Globo");
		bombas.globoAzul = Prefab("GloboAzul", "Globo");
		var mano = Objeto("Mano");
		var bote = Objeto("BoteMano", mano);
		var hand = Objeto("Hand", mano);
		hand.AddComponent<Animator>();
		hand.AddComponent<AnimacionMano>().boteMano = bote;
		var dardo = Prefab("Dardo");
		dardo.AddComponent<Rigidbody>();
		var colision = dardo.AddComponent<ColisionDardo>();
		colision.dardo = Prefab("DardoClavado");
		colision.globoC = Prefab("GloboRoto");
		var arma = Objeto("Arma", null, 0, -0.5f, -7).AddComponent<PlayerBallGun>();
		arma.sight = Objeto("Sight", null, 0, 1, 0);
		arma.bomb = dardo;
		arma.manejadorSonidos = camara;
		arma.boteMano = bote;
		arma.padre = hand;
		arma.textDardos = Texto("TextDardos");
		arma.botonShoot = Boton("BotonShoot");
		var eventos = new GameObject("ButtonEvents").AddComponent<ButtonEvents>();
		eventos.botonShoot = arma.botonShoot;
		eventos.arma = arma.gameObject;
		eventos.panelAds = Objeto("PanelAds", null, 3, 0, 0);
		eventos.manejadorSonidos = camara;
		eventos.ads = Objeto("Ads");
		eventos.ads.AddComponent<VideoAds>();
		var brain = new GameObject("GameBrain2").AddComponent<GameBrain2>();
		brain.planoCamara = Objeto("PlanoCamara");
		brain.previewCamara = Objeto("PreviewCamara");
		brain.manejadorSonidos = camara;
		brain.paloma = Objeto("Paloma");
		brain.mano = mano;
		brain.botonFoto = Boton("BotonFoto");
		brain.botonNewFoto = Boton("BotonNewFoto");
		brain.botonShoot = arma.botonShoot;
		brain.panel = Objeto("Panel");
		brain.papel = Objeto("Papel");
		brain.generador = generador;
		brain.padreDardos = Objeto("PadreDardos");
	}

	static void Ecosystem()
	{
		// A plain object with no script; the tests expect spawned bios and the BioPlayer to be
		// parented under it.
		new GameObject("Ecosystem");
		new GameObject("BioEnemyGenerator").AddComponent<BioEnemyGenerator>().bio = Prefab("Bio", "Bio");
		new GameObject("FoodGenerator").AddComponent<FoodGenerator>();
		new GameObject("ScoreCounter").AddComponent<ScoreCounter>().scoreText = Texto("ScoreText");
	}
}
