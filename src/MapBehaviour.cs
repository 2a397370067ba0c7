/*
 * Holds the state of a Unity map screen component: inspector-assigned audio sources, ally portrait
 * and HP bar images, popup animators for obtained items and events, map slot buttons with their
 * sprites, and the scroll view. Private flags and timers hold per-instance progress, while static
 * fields hold state shared by every instance of the class.
 */
using System;
using Random = System.Random;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class MapBehaviour : MonoBehaviour {

	public AudioSource[] spellAS;
	public AudioSource[] spellASv2;
	public AudioClip[] spellSFX;
	/// <summary>
	/// Static fields belong to the class, not to a scene object, so they keep their values when a
	/// scene is reloaded or changed.
	/// </summary>
	public static int btnMap;
	public static int btnMapAnterior;

	public Image[] alliesPortrait;
	public Image[] alliesHPBar;
	public Sprite[] portraits;
	public Sprite[] HPBars;
	public Text[] alliesHP;

	public Animator ObtainedItemAnimator;
	public Animator ObtainedItemBGAnimator;
	public Animator eventBGAnimator;
	public RuntimeAnimatorController  ObtainedItemAnimation;
	public RuntimeAnimatorController ObtainedItemBGAnimation;
	public RuntimeAnimatorController eventBGAnimation;
	public Animator[] animatorSlots;
	public Animator[] animatorSlotsV2;
	public RuntimeAnimatorController[] eventAnimations;

	public Animator[] allyPortraitsAnimator;
	public RuntimeAnimatorController[] allyPortraitsAnimations;

	public GameObject ObtainedItemGameObject;
	public GameObject eventBG;
	public GameObject ObtainedItemGameObjectBG;
	public GameObject[] ObtainedItemGameObjects;
	public GameObject[] EventGameObjects;
	public GameObject[] eventButtons;
	public GameObject[] eventButtonsTransparente;

	private bool obtainedItemFlag;
	private bool eventFlag;

	public Image ObtainedItem;
	public Image eventImage;
	public Text ObtainedItemText;
	public Text ObtainedItemDescriptionText;
	public Text eventTitle;
	public Text eventText;

	public Text[] eventOptions;
	public Button[] eventOptionsBtnFunction;

	public Sprite[] goldItems;
	public Sprite[] expItems;
	public Sprite[] ascendItems;
	public Sprite[] eventSprites;
	public Sprite[] specialEventsSprites;

	public Image[] boxesImages;

	public Image[] boxesImagesV2;

	public Sprite player;
	public Sprite enemy;
	public Sprite transparente;
	public Sprite boss;
	public Sprite item;
	public Sprite traps;
	public Sprite unknown;
	public Button[] boxes;
	public Button[] boxesv2;
	public Sprite skull;
	public Sprite deadPortrait;
	public Sprite deadHPBar;

	private int bossSlot;

	/// <summary>
	/// Static with no initializer, so it stays null until some code assigns an array.
	/// </summary>
	public static int[] eventSlotsId;

	public static bool bossBattle;

	public ScrollRect myScrollRect;

	private bool flag;
	private bool combate;
	private bool bossFinal;

	private int eventCombat;

	public static bool eventDone;

	private float combateTimer;
	private float bossFinalTimer;

	public GameObject combatGameobject;
	public GameObject combatGameobject2;

	/** Variavel que guarda a ultima posição em que o scroll do mapa se encontrava. */
	public static float positionOfScroll;

	public GameObject objectQuestBehaviour;
	/// <summary>
	/// Private and lacking SerializeField, so Unity's inspector neither shows nor saves it.
	/// </summary>
	private GameQuestBehaviour scriptQuestBehaviour;

	private bool mountain;
	private bool ruins;
}
