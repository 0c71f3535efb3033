/*
 * Builds each scene as a list of new objects, the scripts on them and the wiring of the scripts'
 * public references, without calling any script message. The host clears the old objects, calls
 * Build, then gives the new scripts Awake and Start, so every reference is in place before a
 * script runs. Levels share one layout. Shared references go through Add's callback, so two
 * scripts point to one object instead of each getting its own child. Names also becomes the scene
 * list that SceneManager indexes.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The build's scenes, each built as its scene file would be: the objects, the scripts on them, the
/// components the scripts fetch, and the Inspector's wiring of the scripts' public references.
/// </summary>
public static class Scenes
{
    /// <summary>The build's scene list; a scene's build index is its place here.</summary>
    public static readonly string[] Names = new[] { "MainMenu", "BackGroundSelect", "CarSelection", "Update", "LevelPage", "LevelPage2", "LevelPage3" }
        .Concat(Enumerable.Range(1, 24).Select(n => "Level" + n)).ToArray();

    /// <summary>
    /// The host checks the name against Names first, so only "Level1" to "Level24" reach the
    /// default case.
    /// </summary>
    public static void Build(string scene)
    {
        switch (scene)
        {
            case "MainMenu":
                Add<MainMenuController1>(new GameObject("MainMenu"));
                // An AudioSource is added to the script's object where one is needed, so Add wires
                // an AudioSource field to it rather than to a new child.
                Add<SoundChecker>(new GameObject("SoundChecker", typeof(AudioSource)));
                Add<SoundOn_Click>(new GameObject("SoundOn_Click"));
                Add<animationDeactivate>(new GameObject("animationDeactivate", typeof(Animator)));
                Add<Sound_Music>(new GameObject("Sound_Music"));
                Add<Sound_Music_Controller>(new GameObject("Sound_Music_Controller"));
                break;
            case "BackGroundSelect":
                Add<CarHandler>(new GameObject("CarHandler"));
                Add<Bg1_Click>(new GameObject("Bg1_Click", typeof(AudioSource)));
                Add<bg2_Sound>(new GameObject("bg2_Sound", typeof(AudioSource)));
                Add<bg3Sound>(new GameObject("bg3Sound", typeof(AudioSource)));
                Add<BgSelect_Back>(new GameObject("BgSelect_Back", typeof(AudioSource)));
                break;
            case "CarSelection":
                Add<CarSelectionController>(new GameObject("CarSelectionController", typeof(AudioSource)));
                break;
            case "Update":
                Add<UpdateScripts>(new GameObject("UpdateScripts", typeof(AudioSource)));
                break;
            case "LevelPage":
                Add<LevelPageController>(new GameObject("LevelPageController", typeof(AudioSource)));
                break;
            case "LevelPage2":
                Add<LevelPage2Controller>(new GameObject("LevelPage2Controller", typeof(AudioSource)));
                break;
            case "LevelPage3":
                Add<Level3PageController>(new GameObject("Level3PageController", typeof(AudioSource)));
                break;
            default:
                // "Level12" gives 12.
                Level(int.Parse(scene.Substring("Level".Length)));
                break;
        }
    }

    /// <summary>
    /// The number only chooses the score script; the rest of the layout is the same for every
    /// level.
    /// </summary>
    static void Level(int number)
    {
        // The ground has a Collider2D and no script, so "touch OBJECT Ground" passes a collider.
        new GameObject("ground", typeof(Collider2D)) { tag = "Ground" };
        GameController game = Add<GameController>(new GameObject("GameController", typeof(AudioSource)));
        // LevelFailedSound gets the GameController's own Failed button before wiring. Both scripts
        // then show and hide one button instead of Add making a second child.
        Add<LevelFailedSound>(new GameObject("LevelFailedSound", typeof(AudioSource)), s => s.Failed = game.Failed);

        // Its tag "car" is the tag CoinDest checks, and its Collider2D is what "touch coin car"
        // passes.
        GameObject car = new GameObject("car", typeof(Collider2D)) { tag = "car" };
        Add<CarController>(car);
        Add<PositionFailed>(car);
        GameObject head = new GameObject("head");
        // As a child, head's path is "car/head", and destroying the car removes it too.
        head.transform.parent = car.transform;
        Add<GroundCollide>(head);
        GameObject background = new GameObject("background", typeof(MeshRenderer));
        background.transform.parent = car.transform;
        // Position is parent plus local, so the background stays 1 unit ahead of the car along x
        // as the car moves.
        background.transform.localPosition = new Vector3(1f, 0f);
        Add<BackGrounDrun>(background);
        Add<Car4Test>(new GameObject("car4"));
        Add<Car5Test>(new GameObject("car5"));
        Add<Car6Test>(new GameObject("car6"));

        Add<ProgressBar_petrol>(new GameObject("fuelbar"));
        // Along x, the coin sits at 10, the petrol at 20 and the finish at 100.
        Add<CoinDest>(new GameObject("coin")).transform.position = new Vector3(10f, 0f);
        GameObject target = new GameObject("target02");
        target.transform.position = new Vector3(20f, 5f);
        // Through the callback, target02 is already set when wiring runs, so it is not replaced by
        // a new child.
        Add<PetrolDest>(new GameObject("petrol", typeof(Animator)), p => p.target02 = target.transform).transform.position = new Vector3(20f, 0f);
        Add<AudioManager>(new GameObject("AudioManager", typeof(AudioSource)));
        Add<nextLevel>(new GameObject("finish", typeof(AudioSource)), n =>
        {
            // The finish uses the same Complete and GameController object as the GameController.
            n.complete = game.Complete;
            n.gamecontroller = game.gameObject;
        }).transform.position = new Vector3(100f, 0f);
        CarImplemented backgrounds = Add<CarImplemented>(new GameObject("CarImplemented"));
        // These are children that Add created for the fields. They are hidden before any script's
        // Awake runs.
        backgrounds.bacgroundbg1.SetActive(false);
        backgrounds.bacgroundbg2.SetActive(false);
        CarImplemented2 backgrounds2 = Add<CarImplemented2>(new GameObject("CarImplemented2"));
        backgrounds2.bacgroundbg1.SetActive(false);
        backgrounds2.bacgroundbg2.SetActive(false);
        // Levels 1 to 8 get Score_Script and higher ones get ScoreDisplay, both on an object named
        // "score".
        if (number <= 8)
        {
            Add<Score_Script>(new GameObject("score"));
        }
        else
        {
            Add<ScoreDisplay>(new GameObject("score"));
        }
    }

    /// <summary>
    /// Puts the script on the object and wires its empty public references as the Inspector does:
    /// first those it shares with another script, then a component of the field's type on the
    /// script's own object, else a new child named after the field.
    /// </summary>
    static T Add<T>(GameObject owner, Action<T> share = null) where T : MonoBehaviour
    {
        T script = (T)owner.AddComponent(typeof(T));
        // Values set here are non-null, so the wiring loop skips them.
        share?.Invoke(script);
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type type = field.FieldType;
            // Fields already set, and fields that are neither a GameObject nor a Component
            // (numbers, strings), are left as they are.
            if (field.GetValue(script) != null || (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type)))
            {
                continue;
            }
            // A component field takes the first component of that type or a subtype on the
            // script's own object. A GameObject field always gets a new child.
            Component own = type == typeof(GameObject) ? null : owner.GetComponent(type);
            if (own != null)
            {
                field.SetValue(script, own);
                continue;
            }
            // UI types (Button, Image, Text) get a RectTransform, so Image.rectTransform is not
            // null.
            GameObject child = new GameObject(field.Name, type.Namespace == typeof(Button).Namespace ? new[] { typeof(RectTransform) } : new Type[0]);
            child.transform.parent = owner.transform;
            if (type == typeof(Button))
            {
                // A Button also gets an Image, so its image property finds one.
                child.AddComponent(typeof(Image));
            }
            // A Transform field gets the child's own transform. Any other missing component is
            // added, so a field "audio" of type AudioSource on an object without one gets a child
            // named "audio" holding a new AudioSource.
            field.SetValue(script, type == typeof(GameObject) ? child : child.GetComponent(type) ?? child.AddComponent(type));
        }
        return script;
    }
}
