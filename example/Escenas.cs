// The scenes, as the host builds them in place of Unity's scene files: just the objects that the scripts look up and
// the public fields that they read. Art is blank: a sprite is a name, a sound is its source's name.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the five lanes' x positions, and builds each scene as plain objects with the scripts wired
/// to them; the golem's fist movement is driven from its animator's triggers.
/// </summary>
public static class Escenas
{
    /// <summary>
    /// Each scene builder sets this first; Componente and the buttons read it, so a scene's UI
    /// lands under that scene's canvas.
    /// </summary>
    static Transform canvas;
    /// <summary>
    /// Left to right: Pelea builds the box for name i at X(i), so an index here is the lane number
    /// 0 to 4.
    /// </summary>
    static readonly string[] carriles = { "pizquierda", "pcentroizquierda", "pcentro", "pcentroderecha", "pderecha" };

    // The x of a lane's centre: Kato at player_movimiento.setpositionizq stands in lane 2, that "puño3" strikes.
    public static float X(int carril)
    {
        // Lanes are 2.244 apart, the width of a lane box, so the boxes meet edge to edge: X(0) =
        // 1.122 - 4.488 = -3.366, X(2) = 1.122, X(4) = 5.61.
        return 1.122f + 2.244f * (carril - 2);
    }

    /// <summary>
    /// Anfitrion.Iniciar calls this before Engine.Start, so the named scene exists when it is
    /// loaded; fight and tutorial share one builder with a flag.
    /// </summary>
    public static void Registrar()
    {
        Engine.RegisterScene("inicio", Inicio);
        Engine.RegisterScene("Escenario", () => Pelea(false));
        Engine.RegisterScene("Tutorial", () => Pelea(true));
    }

    static GameObject Objeto(string nombre, Transform padre = null, float x = 0, float y = 0, float z = 0)
    {
        GameObject o = new GameObject(nombre);
        o.transform.SetParent(padre);
        o.transform.localPosition = new Vector3(x, y, z);
        return o;
    }

    static GameObject Caja(string nombre, Vector3 tamaño, float x, float y, float z)
    {
        GameObject o = Objeto(nombre, null, x, y, z);
        o.AddComponent<Collider>().size = tamaño;
        return o;
    }

    /// <summary>
    /// Each action becomes one listener, in the order given, so "jugar" runs StartGame before
    /// Start_game; with none the button does nothing until a listener is added, as botonespecial
    /// gets later.
    /// </summary>
    static Button Boton(string nombre, Transform padre, params Action[] clic)
    {
        GameObject o = Objeto(nombre, padre);
        o.AddComponent<Image>();
        Button b = o.AddComponent<Button>();
        foreach (Action a in clic) b.onClick.AddListener(() => a());
        return b;
    }

    static Sprite[] Sprites(params string[] nombres)
    {
        return nombres.Select(n => new Sprite(n)).ToArray();
    }

    /// <summary>
    /// Sprites named "0" to "9", so an index is its digit: digitos[6] is the sprite "6".
    /// </summary>
    static Sprite[] Digitos()
    {
        return Sprites(Enumerable.Range(0, 10).Select(i => i.ToString()).ToArray());
    }

    // Adds the component and fills its unset public fields of engine types with blank objects named after the field:
    // the UI under the canvas (a GameObject as a hidden image), the rest under the component's object.
    static T Componente<T>(GameObject o, Action<T> preparar = null) where T : MonoBehaviour, new()
    {
        // preparar runs before the filling, so a field it sets is no longer null and is kept.
        T c = o.AddComponent<T>();
        if (preparar != null) preparar(c);
        foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type t = f.FieldType;
            // Set fields and fields of types from another assembly are left alone, as is any type
            // none of the branches below matches.
            if (f.GetValue(c) != null || t.Assembly != typeof(GameObject).Assembly) continue;
            if (t == typeof(Sprite)) f.SetValue(c, new Sprite(f.Name));
            else if (t == typeof(AudioClip)) f.SetValue(c, new AudioClip(f.Name));
            else if (t == typeof(GameObject))
            {
                // Hidden at first, so the screen listing, which skips inactive objects, shows it
                // only once a script activates it.
                GameObject g = Objeto(f.Name, canvas);
                g.AddComponent<Image>();
                g.SetActive(false);
                f.SetValue(c, g);
            }
            else if (typeof(Component).IsAssignableFrom(t))
            {
                // UI components go under the canvas so the screen listing can show them, others on
                // a child of o; AddComponent is made generic for t at run time.
                GameObject hijo = Objeto(f.Name, t.Namespace == "UnityEngine.UI" ? canvas : o.transform);
                f.SetValue(c, typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(hijo, null));
            }
        }
        return c;
    }

    // Menu: the intro video, the music, the buttons and the fade panel.
    static void Inicio()
    {
        canvas = Objeto("Canvas").transform;
        Objeto("control_game_general").AddComponent<control_game_general>();
        Objeto("Playvideo").AddComponent<Playvideo>().segundo = true;
        GameObject menu = Objeto("botones_inicio");
        menu.AddComponent<AudioSource>();
        // The buttons are made inside preparar because their listeners are b's methods; BMusica,
        // BSonido and sonido set here are kept by the filler.
        botones_inicio botones = Componente<botones_inicio>(menu, b =>
        {
            b.BMusica = Boton("musica", canvas, b.Musica);
            b.BSonido = Boton("sonidos", canvas, b.Sonidos);
            Boton("creditos", canvas, b.Creditos);
            Boton("jugar", canvas, b.StartGame, b.Start_game);
            Boton("tutorial", canvas, b.Continue, b.Tutorial);
            Boton("puntajes", canvas, b.resume);
            Boton("facebook", canvas, b.Facebook);
            Boton("twitter", canvas, b.Twiter);
            b.sonido = Objeto("musica de fondo");
            // Left null, sonido would have become a hidden image under the canvas.
            b.sonido.AddComponent<AudioSource>();
        });
        // After Componente returns, since MusicOn and SoundOn are filled only by then.
        botones.BMusica.image.sprite = botones.MusicOn;
        botones.BSonido.image.sprite = botones.SoundOn;
    }

    // The fight, or the tutorial: the fight's parts in tutorial mode, with control_tutorial in place of ControlGame.
    static void Pelea(bool tutorial)
    {
        canvas = Objeto("Canvas").transform;
        Sprite[] digitos = Digitos();
        Objeto("Main Camera", null, X(2), 3, -8);
        for (int i = 0; i < 5; i++)
        {
            // Each lane box is as wide as the gap between lane centres.
            Caja(carriles[i], new Vector3(2.244f, 10, 2), X(i), 1, 0).layer = 10;
        }

        // Kato, with his hand three levels down, his shield and his shadow
        GameObject kato = Objeto("KATO", null, X(2), 1, 0);
        // The name "KATO" is what ColisionKato2 tests for.
        kato.AddComponent<CharacterController>().size = new Vector3(0.5f, 1.5f, 0.5f);
        kato.AddComponent<Animator>();
        player_movimiento movimiento = kato.AddComponent<player_movimiento>();
        movimiento.intutorial = tutorial;
        // Kato's life bar is a slider under the canvas, so the screen listing prints its value.
        kato.AddComponent<player_vida>().Barra = Objeto("vidaKato", canvas).AddComponent<Slider>();
        kato.AddComponent<controles>();
        kato.AddComponent<playerposition>();
        GameObject cuerpo = Objeto("KATO_Char", kato.transform);
        Objeto("KATO_Char:polySurface3", cuerpo.transform).AddComponent<SkinnedMeshRenderer>();
        Objeto("KATO_Char:Bigotes", cuerpo.transform).AddComponent<SkinnedMeshRenderer>();
        // Built once and made a prefab; player_fire.disparar copies it into the hand for each
        // throw.
        GameObject shuriken = Caja("Shuriken", new Vector3(0.5f, 0.5f, 0.5f), 0, 0, 0);
        shuriken.AddComponent<Rigidbody>();
        shuriken.AddComponent<choque_shuriken>();
        Engine.MakePrefab(shuriken);
        player_fire fuego = kato.AddComponent<player_fire>();
        fuego.Shuriken = shuriken;
        fuego.mano = Objeto("mano", Objeto("brazo", cuerpo.transform).transform, 0, 0.5f, 0.3f).transform;
        escudo escudos = kato.AddComponent<escudo>();
        // The shield sits 0.6 ahead of Kato; ColisionKato2 knows it by the name "Escudo".
        escudos.Escudo = Objeto("Escudo", kato.transform, 0, 0, 0.6f);
        escudos.Escudo.AddComponent<Collider>().size = new Vector3(1.5f, 2, 0.5f);
        GameObject sombra = Objeto("SombraKato", null, X(2), 0, 0);
        sombra.AddComponent<Animator>();
        sombra.AddComponent<Sombra>().Kato = kato;

        // The golem, its fists, the shadows of its blows, and what its clips would move
        GameObject golem = Caja("Golem GameAnims", new Vector3(14, 6, 2), X(2), 3, 5);
        // The golem is one box 14 wide across all five lanes, 5 behind them.
        golem.tag = "golem";
        Animator animGolem = golem.AddComponent<Animator>();
        // getsprite picks letreros[level - 1], so the three sprites go with levels 1 to 3.
        Componente<GolemVida>(golem, g =>
        {
            g.Barra = Objeto("vidaGolem", canvas).AddComponent<Slider>();
            g.letreros = Sprites("daño1", "daño2", "daño3");
        });
        // One shadow per lane at X(i), so sombras[i] matches the lane GolpesGolem strikes.
        SombraGolem[] sombras = new SombraGolem[5];
        for (int i = 0; i < 5; i++)
        {
            GameObject s = Objeto("SombraGolem" + (i + 1), null, X(i), 0, 0);
            sombras[i] = s.AddComponent<SombraGolem>();
            sombras[i].anim = s.AddComponent<Animator>();
        }
        sombras[0].other = sombras[4];
        sombras[4].other = sombras[0];
        // GolpesGolem sets its triggers on the animator that AnimacionesGolem reads, so each puñoN
        // or barrido trigger moves the fists.
        GolpesGolem golpes = golem.AddComponent<GolpesGolem>();
        golpes.anim = animGolem;
        golpes.sombras = sombras;
        // The filler gives SkynGolpe two renderers on children; golpeado is switched off so the
        // normal one shows until SkynGolpe swaps them.
        Componente<SkynGolpe>(golem).golpeado.enabled = false;
        AnimacionesGolem clips = golem.AddComponent<AnimacionesGolem>();
        clips.anim = animGolem;
        // Both fists start at the rest point, above lane 2 at height 8, that AnimacionesGolem
        // returns them to.
        clips.puño = Caja("Puño", new Vector3(2.2f, 1, 1), X(2), 8, 0).transform;
        clips.puño.gameObject.AddComponent<ColisionKato>();
        clips.puño2 = Caja("Puño2", new Vector3(1.5f, 0.6f, 1), X(2), 8, 0).transform;
        clips.puño2.gameObject.AddComponent<ColisionKato2>();
        Componente<grietasSuelo>(Objeto("grietas", null, X(2), 0, 4));
        Componente<letrerosvida>(Objeto("letrerosvida"));

        // The rains of the special: twenty rocks and meteors above the golem
        Objeto("ControlladorLL").AddComponent<ControlladorLL>();
        for (int i = 0; i < 5; i++)
        {
            Vector3 tamaño = new Vector3(1, 1, 1);
            Componente<CaidaRocas>(Caja("RCLL1" + (i + 1), tamaño, X(i), 12, 5));
            Componente<CaidaRocasLL2>(Caja("RCLL2" + (i + 1), tamaño, X(i), 12, 5));
            Componente<CaidaMeteoritos>(Caja("MC" + (i + 1), tamaño, X(i), 12, 5)).gameObject.AddComponent<ActivadorSkyn>();
            Componente<CaidaMeteoritosLL2>(Caja("MCLL2" + (i + 1), tamaño, X(i), 12, 5)).gameObject.AddComponent<ActivadorSkyn>();
        }

        // The game's parts, the HUD and the menus
        Componente<ControlAudios>(Objeto("ControlAudios"));
        Componente<PantallaOscuraBarridos>(Objeto("PantallaOscuraBarridos"));
        Objeto("ControlEfectoCamara").AddComponent<ControlEfectoCamara>();
        // The clock's digit images come hidden from the filler; they are shown and set to "6" and
        // "0" before the clock first updates.
        Control_tiempo reloj = Componente<Control_tiempo>(Objeto("Control_tiempo"), c => c.numeros = digitos);
        reloj.img_decenas.SetActive(true);
        reloj.img_unidades.SetActive(true);
        reloj.img_decenas.GetComponent<Image>().sprite = digitos[6];
        reloj.img_unidades.GetComponent<Image>().sprite = digitos[0];
        Componente<MultiplicadorPuntos>(Objeto("MultiplicadorPuntos"), m => m.numeros = digitos);
        Objeto("puntajeGeneral").AddComponent<puntajeGeneral>();
        // The four markers the filler made hidden are then shown.
        Control_barra_especial barra = Componente<Control_barra_especial>(Objeto("Control_barra_especial"));
        barra.tutorial = tutorial;
        foreach (GameObject marca in new[] { barra.winkat1, barra.winkat2, barra.wingol1, barra.wingol2 }) marca.SetActive(true);
        // Hidden at first and shared by DesglosePuntos, Pause_game and ControlGame; its continuar
        // and inicio buttons can be touched only while it shows.
        GameObject puntos = Objeto("canvasPuntos", canvas);
        puntos.SetActive(false);
        Componente<DesglosePuntos>(Objeto("DesglosePuntos"), d =>
        {
            d.panel = puntos;
            d.numeros = digitos;
            // Each name must be a public GameObject array field of DesglosePuntos; otherwise
            // GetField returns null and SetValue throws.
            foreach (string n in new[] { "VidaKato", "VidaGolem", "NumeroEscudos", "Hits", "Tiempo", "Total" })
            {
                Transform grupo = Objeto(n, puntos.transform).transform;
                GameObject[] cifras = new GameObject[9];
                // Made from 8 down to 0, so the group's children run from index 8 to 0 and the
                // screen listing, joining active images in child order, prints the highest index
                // first.
                for (int i = 8; i >= 0; i--)
                {
                    cifras[i] = Objeto(n + i, grupo);
                    cifras[i].AddComponent<Image>();
                    // Childless hidden images with no button, so the screen listing shows each
                    // group on one line.
                    cifras[i].SetActive(false);
                }
                typeof(DesglosePuntos).GetField(n).SetValue(d, cifras);
            }
        });
        GameObject splash = Objeto("Panelsplahs", canvas);
        splash.SetActive(false);
        Pause_game pausa = Componente<Pause_game>(Objeto("Pause_game"), p =>
        {
            // Set in preparar so the filler keeps it; hidden afterwards, so reanudar and salir
            // inside it are touchable only while it shows.
            p.canvas = Objeto("menupausa", canvas);
            p.panelsplash = splash;
            p.panelpuntos = puntos;
        });
        pausa.canvas.SetActive(false);
        Boton("reanudar", pausa.canvas.transform, pausa.play);
        Boton("salir", pausa.canvas.transform, pausa.salir);
        Boton("casa", splash.transform, pausa.gohome);
        Boton("continuar", puntos.transform, pausa.continuar);
        Boton("inicio", puntos.transform, pausa.gohome);
        Boton("botonpausa", canvas, pausa.pausar);
        // Its listener is added below by mode. Anfitrion.Tocar checks this animator, so the button
        // is touchable only while "roca" or "fuego" is its last matching trigger.
        Button especial = Boton("botonespecial", canvas);
        botones_especial especiales = Objeto("botones_especial").AddComponent<botones_especial>();
        especiales.anim = especial.gameObject.AddComponent<Animator>();
        especiales.intutorial = tutorial;

        if (!tutorial)
        {
            // Each action button is wired to Kato's own jump, throw or shield.
            Componente<ControlGame>(Objeto("ControlGame"), c =>
            {
                c.canvasPuntos = puntos;
                c.Panelsplahs = splash;
                // The object Anfitrion.Esperar looks for before it feeds the horizontal axis.
                c.joystick = Objeto("joystick", canvas);
                c.botonsalto = Boton("botonsalto", canvas, movimiento.saltar).gameObject;
                c.botonfire = Boton("botonfire", canvas, fuego.disparar).gameObject;
                c.botonescudo = Boton("botonescudo", canvas, escudos.aparecer_escudo).gameObject;
            });
            especial.onClick.AddListener(especiales.ejecutar);
            // Returning here keeps the tutorial parts below out of the fight.
            return;
        }
        // Same joystick and buttons, but every button only calls nextstep, and the tutorial gets
        // the special button's animator.
        control_tutorial guia = Componente<control_tutorial>(Objeto("control_tutorial"), c =>
        {
            c.joystick = Objeto("joystick", canvas);
            c.botonsalto = Boton("botonsalto", canvas, c.nextstep).gameObject;
            c.botonfire = Boton("botonfire", canvas, c.nextstep).gameObject;
            c.botonescudo = Boton("botonescudo", canvas, c.nextstep).gameObject;
            c.btnespecial = especiales.anim;
        });
        especial.onClick.AddListener(guia.nextstep);
        // Shares the golem's animator; speed 0 also freezes the fists, since AnimacionesGolem
        // scales time by that speed.
        golem.AddComponent<pausar_animacion>().anim = animGolem;
        skip salto = Objeto("skip").AddComponent<skip>();
        Boton("saltar", canvas, salto.camabiardeescena);
    }
}

// Stands in for the golem's punch and sweep clips, missing art that moves the fists. On "puñoN" the fist with
// ColisionKato comes down on lane N and rises again; on "barrido1" (from the left) or "barrido2" (from the right) the
// fist with ColisionKato2 sweeps across the lanes low enough that a jump clears it. Both land 1.3 s after their
// trigger in the animator's time (its speed and Time.timeScale); "golpeado" interrupts them.
public class AnimacionesGolem : MonoBehaviour
{
    public Animator anim;
    public Transform puño, puño2;
    /// <summary>
    /// leidos counts triggers handled; carril is the punched lane or -1, lado -1 for a sweep from
    /// the left, 1 from the right, 0 for none.
    /// </summary>
    private int leidos, carril = -1, lado;
    private float tiempo, tiempo2;

    void Update()
    {
        // Each new trigger is handled once, in order: a golpeado after a punch in the same frame
        // cancels it, a punch after golpeado restarts it.
        for (; leidos < anim.triggers.Count; leidos++)
        {
            string t = anim.triggers[leidos];
            // The number after the four letters of "puño", less one: "puño3" gives lane 2; a new
            // punch restarts its clock.
            if (t.StartsWith("puño")) { carril = int.Parse(t.Substring(4)) - 1; tiempo = 0; }
            if (t.StartsWith("barrido")) { lado = t == "barrido1" ? -1 : 1; tiempo2 = 0; }
            if (t == "golpeado") { carril = -1; lado = 0; }
        }
        float dt = Time.deltaTime * anim.speed;
        Vector3 reposo = new Vector3(Escenas.X(2), 8, 0);
        // Reset every frame, so a fist leaves rest only while its move runs.
        puño.position = reposo;
        puño2.position = reposo;
        if (carril >= 0)
        {
            tiempo += dt;
            // y stays 8 until 1.2 s, falls at 70 a second (4.5 at 1.25 s) to 1 at 1.3 s, stays
            // until 1.6 s, then returns to 8.
            float y = tiempo < 1.2f ? 8 : tiempo < 1.3f ? 8 - (tiempo - 1.2f) * 70 : tiempo < 1.6f ? 1 : 8;
            puño.position = new Vector3(Escenas.X(carril), y, 0);
            if (tiempo >= 1.6f) carril = -1;
        }
        if (lado != 0)
        {
            tiempo2 += dt;
            // From the left it starts at X(0) - 1.5 = -4.866 and runs right at 24 a second,
            // reaching 7.134 at 1.8 s; from the right it starts at 7.11.
            float desde = Escenas.X(lado < 0 ? 0 : 4) + lado * 1.5f;
            if (tiempo2 >= 1.3f) puño2.position = new Vector3(desde - lado * 24 * (tiempo2 - 1.3f), 0.5f, 0);
            if (tiempo2 >= 1.8f) lado = 0;
        }
    }
}
