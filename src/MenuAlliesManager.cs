/*
 * Drives the allies menu. On start it turns the saved equipped ally ids into roster objects, draws
 * the inventory and equipped-slot images and animators, builds the experience table, shows the
 * leader marker and checks a set of quests based on ally levels. It reads and writes shared static
 * state in DataBase (saved ids, leader, quest states, scene flag) and InitManager (ally roster,
 * equipped allies, spell roster). Equipped-slot buttons call ButtonSelecSlot to highlight a slot
 * and toggle the unequip and leader buttons. Inventory buttons call ButtonOpenInfo, which fills
 * the info panel from the id cached in allySlotIdTemp. ActuImgInvt and ActuAuras redo the
 * inventory and aura drawing from the current data, and ButtonCloseInfo hides the panel.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class MenuAlliesManager : MonoBehaviour
{
    /// <summary>
    /// Indexed by ally id, not by slot position, so entry 0 is the sprite shown for id 0, which
    /// ButtonOpenInfo treats as an empty inventory slot.
    /// </summary>
    public Sprite[] infoAllies;

    /// <summary>
    /// The selected and unselected sprites are swapped onto the equipped-slot images to mark which
    /// slot is chosen.
    /// </summary>
    public Sprite imgSlotSelected, imgSlotUnselected, transparente;
    /// <summary>
    /// One Image per equipped slot; the index is the same slot number used by ButtonSelecSlot and
    /// compared with DataBase.allyLeader.
    /// </summary>
    public Image[] slots;
    public Image[] slotsInvtAllies;

    public GameObject menuInfoAllies;
    public GameObject menuSort, buttonUnequip, buttonMakeLeader;
    /// <summary>
    /// learderMarcs is indexed by equipped slot; Start turns on only the current leader's marker.
    /// </summary>
    public GameObject[] slotsAlliesObj, learderMarcs;

    /// <summary>
    /// Info panel labels, rewritten in the system language each time ButtonOpenInfo runs.
    /// </summary>
    public Text nombre, level, exp, hp, dmg, ini, critical, dodge;

    /// <summary>
    /// One animator per equipped slot; Start writes only the first four.
    /// </summary>
    public Animator[] animSlots;
    public Animator infoAllyAnim;

    /// <summary>
    /// Indexed by ally id, for both the equipped-slot animators and the preview in the info panel.
    /// </summary>
    public RuntimeAnimatorController[] animAllies;

    /// <summary>
    /// slotSelected is the equipped slot chosen last; allySelected is the id of the ally last
    /// opened in the info panel.
    /// </summary>
    int slotSelected, allySelected;
    /// <summary>
    /// Cache of DataBase.allySlotId (inventory slot to ally id), copied in Start and ActuImgInvt.
    /// ButtonOpenInfo reads ids from here, so the panel shows the last copy, not later changes made
    /// directly to DataBase.
    /// </summary>
    int[] allySlotIdTemp = new int[78];
    #region spell
    public Image[] imgSpells;
    public Image[] imgBorders;
    public Sprite[] spriteSpells;
    public Sprite[] spriteBorders;
    #endregion

    public Image starImg;
    public Sprite[] starsSprites;
    #region experience
    public Image barExp;
    int expRequiredTemp;
    /// <summary>
    /// Experience threshold per level index, filled in Start.
    /// </summary>
    int[] experienceRequiredforLvlUp = new int[21];
    int initExperience;
    #endregion

    #region menu Info
    /// <summary>
    /// One entry per spell slot; indexes 0 to 2 match IdSpell1 to IdSpell3.
    /// </summary>
    public Text[] textNameSpell, textDescriptionSpell;
    public GameObject bgBlack;
    public Image[] attackRangeImage;
    public Sprite[] attackRangeSprites;
    /// <summary>
    /// Each of these three arrays holds four indicator objects for one spell slot, toggled by that
    /// spell's RangeIndicators value.
    /// </summary>
    public GameObject[] attackRangeIndicators1;
    public GameObject[] attackRangeIndicators2;
    public GameObject[] attackRangeIndicators3;
    /// <summary>
    /// self and rangeIndicators hold one object per spell slot; after ButtonOpenInfo exactly one of
    /// each pair is active.
    /// </summary>
    public GameObject[] self, rangeIndicators;
    public Text textLeaderPasive;
    #endregion

    public GameObject questBehaviourScript;
    /// <summary>
    /// Taken from questBehaviourScript in Start; the quest checks use it to switch the quest board
    /// animation.
    /// </summary>
    QuestBehaviour questBehaviour;

    /// <summary>
    /// One aura object per equipped slot, active when that ally's AscensionLvl is at least 1.
    /// </summary>
    public GameObject[] aurasAscend;
    public GameObject aurasAscendInfoAllies;
    public Image imgIndicatorAscend;
    /// <summary>
    /// Index 0 is the sprite for allies that have not ascended; indexes 1 to 4 go with classes STR,
    /// DEX, RNG and WIS in ButtonOpenInfo.
    /// </summary>
    public Sprite[] spritesIndicatorAscend;

    // Start is called before the first frame update
    void Start()
    {
        #region set allies
        // Maps each saved equipped id to the roster entry with that Id. A 0 entry is skipped, so
        // InitManager.allies[i] keeps its previous value. An id missing from the roster gives null
        // through FirstOrDefault.
        for (int i = 0; i < DataBase.alliesEquiped.Length; i++)
        {
            if (DataBase.alliesEquiped[i] != 0)
            {
                InitManager.allies[i] = InitManager.allyRoster.Where(p => p.Id == DataBase.alliesEquiped[i]).FirstOrDefault();
            }
        }
        #endregion

        // GetComponent runs once here, and every quest check below uses this reference.
        questBehaviour = questBehaviourScript.gameObject.GetComponent<QuestBehaviour>(); ;

        // Inventory slot 0 is set to ally id 1 each time the menu starts, whatever was saved
        // there.
        DataBase.allySlotId[0] = 1;

        #region img personajes
        // Copies every saved id into the cache; DataBase.allySlotId must have no more than 78
        // entries, the size of the cache.
        for (int i = 0; i < DataBase.allySlotId.Length; i++)
        {
            allySlotIdTemp[i] = DataBase.allySlotId[i];
        }
        for (int i = 0; i < slotsInvtAllies.Length; i++)
        {
            // The ally id picks the sprite, so infoAllies needs an entry for every id that can
            // appear in a slot.
            slotsInvtAllies[i].sprite = infoAllies[DataBase.allySlotId[i]];
        }
        #endregion

        // Slot 0 starts as the selected one; only its sprite is set here, so the other slots keep
        // their current sprite.
        slotSelected = 0;
        slots[0].sprite = imgSlotSelected;

        #region animatir allies
        // There are four equipped slots. Null slots are skipped and keep their previous animator
        // and aura state. Each equipped ally's Id must exist in allyRoster, because aux is used
        // without a null check.
        for (int i = 0; i < 4; i++)
        {
            if (InitManager.allies[i] != null)
            {
                animSlots[i].runtimeAnimatorController = animAllies[InitManager.allies[i].Id];

                Ally aux = InitManager.allyRoster.Where(p => p.Id == InitManager.allies[i].Id).FirstOrDefault();

                // The aura follows the roster entry's ascension level, so it turns on from level
                // 1.
                if (aux.AscensionLvl >= 1)
                {
                    aurasAscend[i].SetActive(true);
                }
                else
                {
                    aurasAscend[i].SetActive(false);
                }
            }
        }
        #endregion

        #region array experience
        // Thresholds rise linearly by 250 from 1000: entry i holds 1000 + 250 × i. For example,
        // index 1 is 1250, index 4 is 2000 and index 20 is 6000.
        initExperience = 1000;
        experienceRequiredforLvlUp[0] = initExperience;
        for (int i = 1; i < experienceRequiredforLvlUp.Length; i++)
        {
            initExperience = initExperience + 250;
            experienceRequiredforLvlUp[i] = initExperience;
        }
        #endregion
        
        // -1 means no leader. The marker shows only when the leader slot holds an ally with a
        // nonzero Id. No marker is turned off here, so any already active keep their scene state.
        if (DataBase.allyLeader != -1)
        {
            if (InitManager.allies[DataBase.allyLeader] != null)
            {
                if (InitManager.allies[DataBase.allyLeader].Id != 0) {
                    learderMarcs[DataBase.allyLeader].SetActive(true); 
                }
            }
        }

        #region load lastscene
        // When lastSceneInicio is set, every cache index from 0 to 77 gets its spells, ascension
        // and stats refreshed once. Clearing the flag afterwards stops the refresh on the next
        // start unless the flag is set again.
        if (DataBase.lastSceneInicio)
        {
            for (int i = 0; i < allySlotIdTemp.Length; i++)
            {
                ActuLvlSpells(i);
                ActuAscend(i);
                ActuStatsAllies(i);
            }

            DataBase.lastSceneInicio = false;
        }

        #region quest
        #region quest 4
        // Each quest check runs only while its state is 1; reaching the goal sets it to 2 and
        // switches the quest board animator to animatorTablon[1]. Quest 4 adds up the levels of
        // all inventory allies and needs 20; for example, levels 8, 7 and 5 make exactly 20. Slots
        // with id 0 and ids not in the roster add nothing.
        if (DataBase.questCompleted[4] == 1)
        {
            int lvl = 0;

            for (int i = 0; i < DataBase.allySlotId.Length; i++)
            {
                if (DataBase.allySlotId[i] != 0)
                {
                    if (InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault() != null)
                    {
                        lvl += InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault().Level;

                    }
                }
            }

            if (lvl >= 20)
            {
                DataBase.questCompleted[4] = 2;

                questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
            }
        }
        #endregion

        #region quest 5
        // Quest 5 needs any one ally at level 10 or higher. The loop does not stop when it
        // succeeds, so later matches only repeat the same assignments.
        if (DataBase.questCompleted[5] == 1)
        {
            for (int i = 0; i < DataBase.allySlotId.Length; i++)
            {
                if (InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault() != null)
                {
                    if (InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault().Level >= 10)
                    {
                        DataBase.questCompleted[5] = 2;

                        questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
                    }
                }
            }
        }
        #endregion

        #region quest 36
        // Quest 36 counts allies at level 10 or higher and needs two. An id stored in two slots is
        // counted twice.
        if (DataBase.questCompleted[36] == 1) {
            int allies = 0;

            for (int i = 0; i < DataBase.allySlotId.Length; i++)
            {
                if (InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault() != null)
                {
                    if (InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault().Level >= 10)
                    {
                        allies += 1;
                    }
                }
            }

            if (allies >= 2)
            {
                DataBase.questCompleted[36] = 2;

                questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
            } 
        }
        #endregion

        #region quest 37
        // Quest 37 uses the same count as quest 36, with level 20 as the bar.
        if (DataBase.questCompleted[37] == 1) {

            int allies = 0;

            for (int i = 0; i < DataBase.allySlotId.Length; i++)
            {
                if (InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault() != null)
                {
                    if (InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault().Level >= 20)
                    {
                        allies += 1;
                    }
                }
            }

            if (allies >= 2)
            {
                DataBase.questCompleted[37] = 2;

                questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
            }
        }
        #endregion

        #region quest 42
        // Quest 42 uses the same level sum as quest 4 with a goal of 50; for example, five allies
        // at level 10 reach it.
        if (DataBase.questCompleted[42] == 1)
        {
            int lvl = 0;

            for (int i = 0; i < DataBase.allySlotId.Length; i++)
            {
                if (DataBase.allySlotId[i] != 0)
                {
                    if (InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault() != null)
                    {
                        lvl += InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault().Level;
                    }
                }
            }
            
            if (lvl >= 50)
            {
                DataBase.questCompleted[42] = 2;

                questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
            }
        }
        #endregion

        #region quest 79
        // Quest 79 completes when any one ally is at level 30 or higher.
        if (DataBase.questCompleted[79] == 1) {
            for (int i = 0; i < DataBase.allySlotId.Length; i++)
            {
                if (InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault() != null)
                {
                    if (InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault().Level >= 30)
                    {
                        DataBase.questCompleted[79] = 2;

                        questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
                    }
                }
            }
        }
        #endregion

        #region quest 118
        // Quest 118 needs two allies at level 50 or higher.
        if (DataBase.questCompleted[118] == 1)
        {
            int allyes = 0;

            for (int i = 0; i < DataBase.allySlotId.Length; i++)
            {
                if (InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault() != null)
                {
                    if (InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault().Level >= 50)
                    {
                        allyes += 1;
                    }
                }
            }

            if (allyes >= 2)
            {
                DataBase.questCompleted[118] = 2;

                questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
            }
        }
        #endregion

        #endregion
        #endregion
    }

    /// <summary>
    /// Repeats the aura pass from Start over the four equipped slots: aura on at AscensionLvl 1 or
    /// more, off at 0, and unchanged for null slots. Each equipped Id must exist in the roster.
    /// </summary>
    public void ActuAuras()
    {
        for (int i = 0; i < 4; i++)
        {
            if (InitManager.allies[i] != null)
            {
                Ally aux = InitManager.allyRoster.Where(p => p.Id == InitManager.allies[i].Id).FirstOrDefault();

                if (aux.AscensionLvl >= 1)
                {
                    aurasAscend[i].SetActive(true);
                }
                else
                {
                    aurasAscend[i].SetActive(false);
                }
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Refreshes both the id cache and the inventory sprites, but only for slotsInvtAllies.Length
    /// entries; cache entries past that count keep their older values, unlike the full copy in
    /// Start.
    /// </summary>
    public void ActuImgInvt()
    {
        for (int i = 0; i < slotsInvtAllies.Length; i++)
        {
            allySlotIdTemp[i] = DataBase.allySlotId[i];
            slotsInvtAllies[i].sprite = infoAllies[DataBase.allySlotId[i]];
        }
    }

    /// <summary>
    /// Takes an equipped slot index; resetting all slots first means only the chosen slot stays
    /// highlighted.
    /// </summary>
    public void ButtonSelecSlot(int slot)
    {
        slotSelected = slot;

        for (int i = 0; i < slots.Length; i++)
        {
            slots[i].sprite = imgSlotUnselected;
        }

        slots[slot].sprite = imgSlotSelected;

        // Both buttons appear only when the chosen slot holds an ally.
        if (InitManager.allies[slot] == null)
        {
            buttonUnequip.SetActive(false);
            buttonMakeLeader.SetActive(false);
        }
        else
        {
            buttonUnequip.SetActive(true);
            buttonMakeLeader.SetActive(true);
        }
        
        // This runs after the toggle above, so the leader's slot never shows the make-leader
        // button even when it is filled.
        if (DataBase.allyLeader == slotSelected)
        {
            buttonMakeLeader.SetActive(false);
        }
    }

    /// <summary>
    /// numAlly is an inventory slot index into allySlotIdTemp, not an ally id. A cached id of 0 or
    /// less leaves the panel unchanged.
    /// </summary>
    public void ButtonOpenInfo(int numAlly)
    {
        if (allySlotIdTemp[numAlly] > 0)
        {
            allySelected = allySlotIdTemp[numAlly];

            infoAllyAnim.runtimeAnimatorController = animAllies[allySlotIdTemp[numAlly]];

            ActuImgSpells(allySlotIdTemp[numAlly]);

            // Every stat in the panel comes from this roster entry, so the cached id must exist in
            // allyRoster.
            Ally animData = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[numAlly]).FirstOrDefault();

            if (animData.AscensionLvl >= 1)
            {
                aurasAscendInfoAllies.SetActive(true);

                // An ascended ally gets the indicator for its class (1 to 4). Any other Class
                // string leaves the previous sprite in place. An ally that has not ascended gets
                // sprite 0.
                switch (animData.Class)
                {
                    case "STR":
                        imgIndicatorAscend.sprite = spritesIndicatorAscend[1];
                        break;

                    case "DEX":
                        imgIndicatorAscend.sprite = spritesIndicatorAscend[2];
                        break;

                    case "RNG":
                        imgIndicatorAscend.sprite = spritesIndicatorAscend[3];
                        break;

                    case "WIS":
                        imgIndicatorAscend.sprite = spritesIndicatorAscend[4];
                        break;

                    default:
                        break;
                }
            }
            else
            {
                aurasAscendInfoAllies.SetActive(false);
                imgIndicatorAscend.sprite = spritesIndicatorAscend[0];
            }

            #region balor imagenes
            // Tier is used directly as the index into starsSprites.
            starImg.sprite = starsSprites[animData.Tier];
            #endregion

            #region balor barra de experiencia
            // ExpRemaining runs first, and the fill divides the ally's Experience by
            // expRequiredTemp as it stands afterwards. Casting both values to float avoids integer
            // division, so 500 of 1000 fills half the bar instead of 0.
            ExpRemaining(allySlotIdTemp[numAlly]);

            barExp.fillAmount = (float)animData.Experience / (float)expRequiredTemp;
            #endregion

            #region stats align espacio    

            // Opening the panel hides the sort menu; ButtonCloseInfo does not show it again.
            menuInfoAllies.SetActive(true);

            menuSort.SetActive(false);

            // Each spell slot is looked up by its id. All three must exist in spellRoster, because
            // their fields are read below without null checks.
            Spell spell1 = InitManager.spellRoster.Where(p => p.Id == animData.IdSpell1).FirstOrDefault();
            Spell spell2 = InitManager.spellRoster.Where(p => p.Id == animData.IdSpell2).FirstOrDefault();
            Spell spell3 = InitManager.spellRoster.Where(p => p.Id == animData.IdSpell3).FirstOrDefault();

            // When the system language is Spanish, the Spanish fields (Nombre, Descripcion,
            // PDescripcion) and labels are used. Every other language gets the English fields, and
            // the default branch matches the English one.
            switch (Application.systemLanguage)
            {
                case SystemLanguage.English:

                    nombre.text = animData.Name;
                    level.text = "LvL " + animData.Level.ToString();
                    exp.text = "Exp " + animData.Experience.ToString();
                    hp.text = "HP\n" + animData.Hp.ToString();
                    dmg.text = "DMG\n" + animData.MinDamage.ToString() + " - " + animData.MaxDamage.ToString();
                    ini.text = "INI\n" + animData.Initiative.ToString();
                    critical.text = "CRIT\n" + animData.Critical.ToString();
                    dodge.text = "DODGE\n" + animData.Dodge.ToString();

                    textNameSpell[0].text = spell1.Name;
                    textDescriptionSpell[0].text = spell1.Description;

                    textNameSpell[1].text = spell2.Name;
                    textDescriptionSpell[1].text = spell2.Description;

                    textNameSpell[2].text = spell3.Name;
                    textDescriptionSpell[2].text = spell3.Description;

                    textLeaderPasive.text = animData.PDescription;
                    break;

                case SystemLanguage.Spanish:

                    nombre.text = animData.Nombre;
                    level.text = "Nvl " + animData.Level.ToString();
                    exp.text = "Exp " + animData.Experience.ToString();
                    hp.text = "PV\n" + animData.Hp.ToString();
                    dmg.text = "DAÑO\n" + animData.MinDamage.ToString() + " - " + animData.MaxDamage.ToString();
                    ini.text = "INI\n" + animData.Initiative.ToString();
                    critical.text = "CRIT\n" + animData.Critical.ToString();
                    dodge.text = "ESQ\n" + animData.Dodge.ToString();

                    textNameSpell[0].text = spell1.Nombre;
                    textDescriptionSpell[0].text = spell1.Descripcion;

                    textNameSpell[1].text = spell2.Nombre;
                    textDescriptionSpell[1].text = spell2.Descripcion;

                    textNameSpell[2].text = spell3.Nombre;
                    textDescriptionSpell[2].text = spell3.Descripcion;

                    textLeaderPasive.text = animData.PDescripcion;
                    break;

                default:
                    nombre.text = animData.Name;
                    level.text = "LvL " + animData.Level.ToString();
                    exp.text = "Exp " + animData.Experience.ToString();
                    hp.text = "HP\n" + animData.Hp.ToString();
                    dmg.text = "DMG\n" + animData.MinDamage.ToString() + " - " + animData.MaxDamage.ToString();
                    ini.text = "INI\n" + animData.Initiative.ToString();
                    critical.text = "CRIT\n" + animData.Critical.ToString();
                    dodge.text = "DODGE\n" + animData.Dodge.ToString();

                    textNameSpell[0].text = spell1.Name;
                    textDescriptionSpell[0].text = spell1.Description;

                    textNameSpell[1].text = spell2.Name;
                    textDescriptionSpell[1].text = spell2.Description;

                    textNameSpell[2].text = spell3.Name;
                    textDescriptionSpell[2].text = spell3.Description;

                    textLeaderPasive.text = animData.PDescription;
                    break;
            }

            #endregion

            #region balor imagenes espacio
            // RangeType picks the range sprite for spell slot 1.
            attackRangeImage[0].sprite = attackRangeSprites[spell1.RangeType];

            // RangeIndicators sets which of the four indicators show. Values 0 to 3 light one, 4
            // to 6 light two neighbours (4 lights 0 and 1, 6 lights 2 and 3), 7 and 8 light three,
            // and 9 lights all four. Value 10 lights only index 3 - TurnBehaviour.activeTurn; for
            // example, activeTurn 1 lights index 2, so activeTurn must be 0 to 3. Any other value
            // leaves the indicators as the previously opened ally set them.
            switch (spell1.RangeIndicators)
            {
                case 0:
                    attackRangeIndicators1[0].SetActive(true);
                    attackRangeIndicators1[1].SetActive(false);
                    attackRangeIndicators1[2].SetActive(false);
                    attackRangeIndicators1[3].SetActive(false);
                    break;

                case 1:
                    attackRangeIndicators1[0].SetActive(false);
                    attackRangeIndicators1[1].SetActive(true);
                    attackRangeIndicators1[2].SetActive(false);
                    attackRangeIndicators1[3].SetActive(false);
                    break;

                case 2:
                    attackRangeIndicators1[0].SetActive(false);
                    attackRangeIndicators1[1].SetActive(false);
                    attackRangeIndicators1[2].SetActive(true);
                    attackRangeIndicators1[3].SetActive(false);
                    break;

                case 3:
                    attackRangeIndicators1[0].SetActive(false);
                    attackRangeIndicators1[1].SetActive(false);
                    attackRangeIndicators1[2].SetActive(false);
                    attackRangeIndicators1[3].SetActive(true);
                    break;

                case 4:
                    attackRangeIndicators1[0].SetActive(true);
                    attackRangeIndicators1[1].SetActive(true);
                    attackRangeIndicators1[2].SetActive(false);
                    attackRangeIndicators1[3].SetActive(false);
                    break;

                case 5:
                    attackRangeIndicators1[0].SetActive(false);
                    attackRangeIndicators1[1].SetActive(true);
                    attackRangeIndicators1[2].SetActive(true);
                    attackRangeIndicators1[3].SetActive(false);
                    break;

                case 6:
                    attackRangeIndicators1[0].SetActive(false);
                    attackRangeIndicators1[1].SetActive(false);
                    attackRangeIndicators1[2].SetActive(true);
                    attackRangeIndicators1[3].SetActive(true);
                    break;

                case 7:
                    attackRangeIndicators1[0].SetActive(true);
                    attackRangeIndicators1[1].SetActive(true);
                    attackRangeIndicators1[2].SetActive(true);
                    attackRangeIndicators1[3].SetActive(false);
                    break;

                case 8:
                    attackRangeIndicators1[0].SetActive(false);
                    attackRangeIndicators1[1].SetActive(true);
                    attackRangeIndicators1[2].SetActive(true);
                    attackRangeIndicators1[3].SetActive(true);
                    break;

                case 9:
                    attackRangeIndicators1[0].SetActive(true);
                    attackRangeIndicators1[1].SetActive(true);
                    attackRangeIndicators1[2].SetActive(true);
                    attackRangeIndicators1[3].SetActive(true);
                    break;

                case 10:
                    attackRangeIndicators1[0].SetActive(false);
                    attackRangeIndicators1[1].SetActive(false);
                    attackRangeIndicators1[2].SetActive(false);
                    attackRangeIndicators1[3].SetActive(false);
                    attackRangeIndicators1[3 - TurnBehaviour.activeTurn].SetActive(true);
                    break;

                default:
                    break;
            }

            // Spells with these Ids show the self object in place of the range indicators. The
            // same id list is repeated for spell slots 2 and 3, so a change must be made in all
            // three places.
            if (spell1.Id == 18 || spell1.Id == 21 || spell1.Id == 25 || spell1.Id == 52 || spell1.Id == 55 || spell1.Id == 83 || spell1.Id == 87 || spell1.Id == 93 || spell1.Id == 103 || spell1.Id == 112 || spell1.Id == 129 || spell1.Id == 135 || spell1.Id == 136 || spell1.Id == 139)
            {
                self[0].SetActive(true);
                rangeIndicators[0].SetActive(false);
            }
            else
            {
                self[0].SetActive(false);
                rangeIndicators[0].SetActive(true);
            }
            
            // Spell slot 2 follows the same sprite, indicator and self rules as slot 1, writing to
            // index 1 and to attackRangeIndicators2.
            attackRangeImage[1].sprite = attackRangeSprites[spell2.RangeType];

            switch (spell2.RangeIndicators)
            {
                case 0:
                    attackRangeIndicators2[0].SetActive(true);
                    attackRangeIndicators2[1].SetActive(false);
                    attackRangeIndicators2[2].SetActive(false);
                    attackRangeIndicators2[3].SetActive(false);
                    break;

                case 1:
                    attackRangeIndicators2[0].SetActive(false);
                    attackRangeIndicators2[1].SetActive(true);
                    attackRangeIndicators2[2].SetActive(false);
                    attackRangeIndicators2[3].SetActive(false);
                    break;

                case 2:
                    attackRangeIndicators2[0].SetActive(false);
                    attackRangeIndicators2[1].SetActive(false);
                    attackRangeIndicators2[2].SetActive(true);
                    attackRangeIndicators2[3].SetActive(false);
                    break;

                case 3:
                    attackRangeIndicators2[0].SetActive(false);
                    attackRangeIndicators2[1].SetActive(false);
                    attackRangeIndicators2[2].SetActive(false);
                    attackRangeIndicators2[3].SetActive(true);
                    break;

                case 4:
                    attackRangeIndicators2[0].SetActive(true);
                    attackRangeIndicators2[1].SetActive(true);
                    attackRangeIndicators2[2].SetActive(false);
                    attackRangeIndicators2[3].SetActive(false);
                    break;

                case 5:
                    attackRangeIndicators2[0].SetActive(false);
                    attackRangeIndicators2[1].SetActive(true);
                    attackRangeIndicators2[2].SetActive(true);
                    attackRangeIndicators2[3].SetActive(false);
                    break;

                case 6:
                    attackRangeIndicators2[0].SetActive(false);
                    attackRangeIndicators2[1].SetActive(false);
                    attackRangeIndicators2[2].SetActive(true);
                    attackRangeIndicators2[3].SetActive(true);
                    break;

                case 7:
                    attackRangeIndicators2[0].SetActive(true);
                    attackRangeIndicators2[1].SetActive(true);
                    attackRangeIndicators2[2].SetActive(true);
                    attackRangeIndicators2[3].SetActive(false);
                    break;

                case 8:
                    attackRangeIndicators2[0].SetActive(false);
                    attackRangeIndicators2[1].SetActive(true);
                    attackRangeIndicators2[2].SetActive(true);
                    attackRangeIndicators2[3].SetActive(true);
                    break;

                case 9:
                    attackRangeIndicators2[0].SetActive(true);
                    attackRangeIndicators2[1].SetActive(true);
                    attackRangeIndicators2[2].SetActive(true);
                    attackRangeIndicators2[3].SetActive(true);
                    break;

                case 10:
                    attackRangeIndicators2[0].SetActive(false);
                    attackRangeIndicators2[1].SetActive(false);
                    attackRangeIndicators2[2].SetActive(false);
                    attackRangeIndicators2[3].SetActive(false);
                    attackRangeIndicators2[3 - TurnBehaviour.activeTurn].SetActive(true);
                    break;

                default:
                    break;
            }

            if (spell2.Id == 18 || spell2.Id == 21 || spell2.Id == 25 || spell2.Id == 52 || spell2.Id == 55 || spell2.Id == 83 || spell2.Id == 87 || spell2.Id == 93 || spell2.Id == 103 || spell2.Id == 112 || spell2.Id == 129 || spell2.Id == 135 || spell2.Id == 136 || spell2.Id == 139)
            {
                self[1].SetActive(true);
                rangeIndicators[1].SetActive(false);
            }
            else
            {
                self[1].SetActive(false);
                rangeIndicators[1].SetActive(true);
            }

            // Spell slot 3 follows the same rules, using index 2 and attackRangeIndicators3.
            attackRangeImage[2].sprite = attackRangeSprites[spell3.RangeType];

            switch (spell3.RangeIndicators)
            {
                case 0:
                    attackRangeIndicators3[0].SetActive(true);
                    attackRangeIndicators3[1].SetActive(false);
                    attackRangeIndicators3[2].SetActive(false);
                    attackRangeIndicators3[3].SetActive(false);
                    break;

                case 1:
                    attackRangeIndicators3[0].SetActive(false);
                    attackRangeIndicators3[1].SetActive(true);
                    attackRangeIndicators3[2].SetActive(false);
                    attackRangeIndicators3[3].SetActive(false);
                    break;

                case 2:
                    attackRangeIndicators3[0].SetActive(false);
                    attackRangeIndicators3[1].SetActive(false);
                    attackRangeIndicators3[2].SetActive(true);
                    attackRangeIndicators3[3].SetActive(false);
                    break;

                case 3:
                    attackRangeIndicators3[0].SetActive(false);
                    attackRangeIndicators3[1].SetActive(false);
                    attackRangeIndicators3[2].SetActive(false);
                    attackRangeIndicators3[3].SetActive(true);
                    break;

                case 4:
                    attackRangeIndicators3[0].SetActive(true);
                    attackRangeIndicators3[1].SetActive(true);
                    attackRangeIndicators3[2].SetActive(false);
                    attackRangeIndicators3[3].SetActive(false);
                    break;

                case 5:
                    attackRangeIndicators3[0].SetActive(false);
                    attackRangeIndicators3[1].SetActive(true);
                    attackRangeIndicators3[2].SetActive(true);
                    attackRangeIndicators3[3].SetActive(false);
                    break;

                case 6:
                    attackRangeIndicators3[0].SetActive(false);
                    attackRangeIndicators3[1].SetActive(false);
                    attackRangeIndicators3[2].SetActive(true);
                    attackRangeIndicators3[3].SetActive(true);
                    break;

                case 7:
                    attackRangeIndicators3[0].SetActive(true);
                    attackRangeIndicators3[1].SetActive(true);
                    attackRangeIndicators3[2].SetActive(true);
                    attackRangeIndicators3[3].SetActive(false);
                    break;

                case 8:
                    attackRangeIndicators3[0].SetActive(false);
                    attackRangeIndicators3[1].SetActive(true);
                    attackRangeIndicators3[2].SetActive(true);
                    attackRangeIndicators3[3].SetActive(true);
                    break;

                case 9:
                    attackRangeIndicators3[0].SetActive(true);
                    attackRangeIndicators3[1].SetActive(true);
                    attackRangeIndicators3[2].SetActive(true);
                    attackRangeIndicators3[3].SetActive(true);
                    break;

                case 10:
                    attackRangeIndicators3[0].SetActive(false);
                    attackRangeIndicators3[1].SetActive(false);
                    attackRangeIndicators3[2].SetActive(false);
                    attackRangeIndicators3[3].SetActive(false);
                    attackRangeIndicators3[3 - TurnBehaviour.activeTurn].SetActive(true);
                    break;

                default:
                    break;
            }

            if (spell3.Id == 18 || spell3.Id == 21 || spell3.Id == 25 || spell3.Id == 52 || spell3.Id == 55 || spell3.Id == 83 || spell3.Id == 87 || spell3.Id == 93 || spell3.Id == 103 || spell3.Id == 112 || spell3.Id == 129 || spell3.Id == 135 || spell3.Id == 136 || spell3.Id == 139)
            {
                self[2].SetActive(true);
                rangeIndicators[2].SetActive(false);
            }
            else
            {
                self[2].SetActive(false);
                rangeIndicators[2].SetActive(true);
            }

            #endregion
        }
    }

    /// <summary>
    /// Only the info panel is hidden; allySelected and the cached ids keep their values.
    /// </summary>
    public void ButtonCloseInfo()
    {
        menuInfoAllies.SetActive(false);
    }
}
