/*
 * Holds the level-up and level-completion logic of the turn controller. It looks up an ally's
 * experience threshold from tier and level, fills a ten-slot level-up reward panel with sprites
 * chosen by tier and class, opens and closes that panel together with a background blocker, and
 * records which difficulties a map has been cleared on. Each lookup is a switch table over values
 * read from the static InitManager rosters and DataBase fields. Results go into shared fields
 * (expRequiredTemp, the imgRewards images, DataBase.levelCompleted) rather than being returned.
 * OpenInfoLevelRewards and CloseInfoLevelRewards form a pair that toggles the same two objects.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class TurnBehaviour : MonoBehaviour
{
    /// <summary>
    /// Eight flags shared by every TurnBehaviour instance, all false until something sets them; the
    /// methods below neither read nor write them.
    /// </summary>
    public static bool[] passedTurn = new bool[8];

        /// <summary>
        /// Looks the ally up by Id, not by slot index as OpenInfoLevelRewards does. It stores one
        /// entry of experienceRequiredforLvlUp in expRequiredTemp and returns nothing. All the
        /// branches reduce to index = 4 * (Tier - 1) + Level / 10 for Levels 1 to 49; for example,
        /// Tier 3 at Level 25 gives 8 + 2 = 10. Neighbouring tiers share a boundary entry: Tier 1
        /// at Levels 40 to 49 and Tier 2 at Levels 1 to 9 both read index 4.
        /// </summary>
        public void ExpRemaining(int ally){
        // FirstOrDefault gives default(Ally) when no roster entry has this Id. For a reference
        // type that default is null, and reading Tier on the next line then throws
        // NullReferenceException.
        Ally tempAlly = InitManager.allyRoster.Where(p => p.Id == ally).FirstOrDefault();
        // A Tier outside 1 to 5, or a Level below 1 or at 50 and above, matches no branch and
        // leaves expRequiredTemp at whatever an earlier call stored. The largest index read is 20,
        // so the table needs at least 21 entries.
        switch (tempAlly.Tier)
        {
            case 1:
                // The level ranges are half-open and do not overlap, so at most one of these
                // independent ifs assigns, even though they are not chained with else.
                if (tempAlly.Level >= 1 && tempAlly.Level < 10)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[0];
                }
                if (tempAlly.Level >= 10 && tempAlly.Level < 20)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[1];
                }
                if (tempAlly.Level >= 20 && tempAlly.Level < 30)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[2];
                }
                if (tempAlly.Level >= 30 && tempAlly.Level < 40)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[3];
                }
                if (tempAlly.Level >= 40 && tempAlly.Level < 50)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[4];
                }
                break;
            // Tier 2 starts at index 4, the same entry Tier 1 uses for Levels 40 to 49; each tier
            // shifts the same five-band pattern up by four.
            case 2:
                if (tempAlly.Level >= 1 && tempAlly.Level < 10)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[4];
                }
                if (tempAlly.Level >= 10 && tempAlly.Level < 20)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[5];
                }
                if (tempAlly.Level >= 20 && tempAlly.Level < 30)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[6];
                }
                if (tempAlly.Level >= 30 && tempAlly.Level < 40)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[7];
                }
                if (tempAlly.Level >= 40 && tempAlly.Level < 50)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[8];
                }
                break;
            case 3:
                if (tempAlly.Level >= 1 && tempAlly.Level < 10)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[8];
                }
                if (tempAlly.Level >= 10 && tempAlly.Level < 20)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[9];
                }
                if (tempAlly.Level >= 20 && tempAlly.Level < 30)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[10];
                }
                if (tempAlly.Level >= 30 && tempAlly.Level < 40)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[11];
                }
                if (tempAlly.Level >= 40 && tempAlly.Level < 50)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[12];
                }
                break;
            // For example, Tier 4 at Levels 10 to 19 reads index 13, which is 4 * 3 + 1.
            case 4:
                if (tempAlly.Level >= 1 && tempAlly.Level < 10)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[12];
                }
                if (tempAlly.Level >= 10 && tempAlly.Level < 20)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[13];
                }
                if (tempAlly.Level >= 20 && tempAlly.Level < 30)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[14];
                }
                if (tempAlly.Level >= 30 && tempAlly.Level < 40)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[15];
                }
                if (tempAlly.Level >= 40 && tempAlly.Level < 50)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[16];
                }
                break;
            // Tier 5 at Levels 40 to 49 reads index 20, the highest index any branch uses.
            case 5:
                if (tempAlly.Level >= 1 && tempAlly.Level < 10)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[16];
                }
                if (tempAlly.Level >= 10 && tempAlly.Level < 20)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[17];
                }
                if (tempAlly.Level >= 20 && tempAlly.Level < 30)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[18];
                }
                if (tempAlly.Level >= 30 && tempAlly.Level < 40)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[19];
                }
                if (tempAlly.Level >= 40 && tempAlly.Level < 50)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[20];
                }
                break;

        }
    }//Cuanta exp tiene cada aliado
    /// <summary>
    /// allyId is a slot index into InitManager.allies, not an Id, and an index outside that array
    /// throws before anything is shown. The slot's Id is then used to find the roster entry, and
    /// that entry's Tier and Class choose the star and the ten reward sprites. The panel and
    /// blockBG are activated whether or not any case matched. An unknown Tier or Class therefore
    /// opens the panel showing the sprites left over from the previous call.
    /// </summary>
    public void OpenInfoLevelRewards(int allyId){
        Ally tempAlly = InitManager.allyRoster.Where(p => p.Id == InitManager.allies[allyId].Id).FirstOrDefault();
        // alliesAnimations is indexed by the ally's Id rather than by allyId, so its order must
        // follow Ids.
        allyRewarded.runtimeAnimatorController = scriptAllyBehaviour.alliesAnimations[InitManager.allies[allyId].Id];
        // spritesStar is indexed by Tier directly, so Tiers 1 to 5 never use index 0, and the
        // array needs at least six entries to cover Tier 5.
        imgStar.sprite = spritesStar[tempAlly.Tier];
        // Every tier and class case follows one layout. Let base = Tier + 0 for STR, + 5 for DEX,
        // + 10 for RNG and + 15 for WIS. Slots 0, 3, 5, 7 and 8 show spritesRewards[base], slots 2
        // and 6 show spritesRewards[base + 20], and slots 1, 4 and 9 show spritesRewards[0]. For
        // example, Tier 4 DEX gives base 9, so slots 2 and 6 get index 29. Indices reach 40, so
        // spritesRewards needs 41 sprites and imgRewards needs ten images.
        switch (tempAlly.Tier)
        {
        case 1:
                // Class is compared as an exact, case-sensitive string, so only the four codes
                // below fill the slots; any other value leaves them unchanged.
                switch(tempAlly.Class){
                    //Las recompesas por subir de nivel dependiendo de la clase y el nivel del aliado.
                    case "STR":
                      imgRewards[0].sprite = spritesRewards[1];
                      imgRewards[1].sprite = spritesRewards[0];
                      imgRewards[2].sprite = spritesRewards[21];
                      imgRewards[3].sprite = spritesRewards[1];
                      imgRewards[4].sprite = spritesRewards[0];
                      imgRewards[5].sprite = spritesRewards[1];
                      imgRewards[6].sprite = spritesRewards[21];
                      imgRewards[7].sprite = spritesRewards[1];
                      imgRewards[8].sprite = spritesRewards[1];
                      imgRewards[9].sprite = spritesRewards[0];
                      break; 
                    case "DEX":
                      imgRewards[0].sprite = spritesRewards[6];
                      imgRewards[1].sprite = spritesRewards[0];
                      imgRewards[2].sprite = spritesRewards[26];
                      imgRewards[3].sprite = spritesRewards[6];
                      imgRewards[4].sprite = spritesRewards[0];
                      imgRewards[5].sprite = spritesRewards[6];
                      imgRewards[6].sprite = spritesRewards[26];
                      imgRewards[7].sprite = spritesRewards[6];
                      imgRewards[8].sprite = spritesRewards[6];
                      imgRewards[9].sprite = spritesRewards[0];
                      break; 
                    case "RNG":
                      imgRewards[0].sprite = spritesRewards[11];
                      imgRewards[1].sprite = spritesRewards[0];
                      imgRewards[2].sprite = spritesRewards[31];
                      imgRewards[3].sprite = spritesRewards[11];
                      imgRewards[4].sprite = spritesRewards[0];
                      imgRewards[5].sprite = spritesRewards[11];
                      imgRewards[6].sprite = spritesRewards[31];
                      imgRewards[7].sprite = spritesRewards[11];
                      imgRewards[8].sprite = spritesRewards[11];
                      imgRewards[9].sprite = spritesRewards[0];
                      break; 
                    case "WIS":
                      imgRewards[0].sprite = spritesRewards[16];
                      imgRewards[1].sprite = spritesRewards[0];
                      imgRewards[2].sprite = spritesRewards[36];
                      imgRewards[3].sprite = spritesRewards[16];
                      imgRewards[4].sprite = spritesRewards[0];
                      imgRewards[5].sprite = spritesRewards[16];
                      imgRewards[6].sprite = spritesRewards[36];
                      imgRewards[7].sprite = spritesRewards[16];
                      imgRewards[8].sprite = spritesRewards[16];
                      imgRewards[9].sprite = spritesRewards[0];
                      break; 
                }
                break;
        // From here on, each tier repeats the Tier 1 layout with every non-zero sprite index
        // raised by one per tier; Tier 2 STR uses 2 and 22.
        case 2:
                switch(tempAlly.Class){
                    case "STR":
                      imgRewards[0].sprite = spritesRewards[2];
                      imgRewards[1].sprite = spritesRewards[0];
                      imgRewards[2].sprite = spritesRewards[22];
                      imgRewards[3].sprite = spritesRewards[2];
                      imgRewards[4].sprite = spritesRewards[0];
                      imgRewards[5].sprite = spritesRewards[2];
                      imgRewards[6].sprite = spritesRewards[22];
                      imgRewards[7].sprite = spritesRewards[2];
                      imgRewards[8].sprite = spritesRewards[2];
                      imgRewards[9].sprite = spritesRewards[0];
                      break; 
                    case "DEX":
                      imgRewards[0].sprite = spritesRewards[7];
                      imgRewards[1].sprite = spritesRewards[0];
                      imgRewards[2].sprite = spritesRewards[27];
                      imgRewards[3].sprite = spritesRewards[7];
                      imgRewards[4].sprite = spritesRewards[0];
                      imgRewards[5].sprite = spritesRewards[7];
                      imgRewards[6].sprite = spritesRewards[27];
                      imgRewards[7].sprite = spritesRewards[7];
                      imgRewards[8].sprite = spritesRewards[7];
                      imgRewards[9].sprite = spritesRewards[0];
                      break; 
                    case "RNG":
                      imgRewards[0].sprite = spritesRewards[12];
                      imgRewards[1].sprite = spritesRewards[0];
                      imgRewards[2].sprite = spritesRewards[32];
                      imgRewards[3].sprite = spritesRewards[12];
                      imgRewards[4].sprite = spritesRewards[0];
                      imgRewards[5].sprite = spritesRewards[12];
                      imgRewards[6].sprite = spritesRewards[32];
                      imgRewards[7].sprite = spritesRewards[12];
                      imgRewards[8].sprite = spritesRewards[12];
                      imgRewards[9].sprite = spritesRewards[0];
                      break; 
                    case "WIS":
                      imgRewards[0].sprite = spritesRewards[17];
                      imgRewards[1].sprite = spritesRewards[0];
                      imgRewards[2].sprite = spritesRewards[37];
                      imgRewards[3].sprite = spritesRewards[17];
                      imgRewards[4].sprite = spritesRewards[0];
                      imgRewards[5].sprite = spritesRewards[17];
                      imgRewards[6].sprite = spritesRewards[37];
                      imgRewards[7].sprite = spritesRewards[17];
                      imgRewards[8].sprite = spritesRewards[17];
                      imgRewards[9].sprite = spritesRewards[0];
                      break; 
                }
                break;
        // Tier 3 uses indices 3/23 for STR, 8/28 for DEX, 13/33 for RNG and 18/38 for WIS.
        case 3:
                switch(tempAlly.Class){
                    case "STR":
                      imgRewards[0].sprite = spritesRewards[3];
                      imgRewards[1].sprite = spritesRewards[0];
                      imgRewards[2].sprite = spritesRewards[23];
                      imgRewards[3].sprite = spritesRewards[3];
                      imgRewards[4].sprite = spritesRewards[0];
                      imgRewards[5].sprite = spritesRewards[3];
                      imgRewards[6].sprite = spritesRewards[23];
                      imgRewards[7].sprite = spritesRewards[3];
                      imgRewards[8].sprite = spritesRewards[3];
                      imgRewards[9].sprite = spritesRewards[0];
                      break;
                    case "DEX":
                      imgRewards[0].sprite = spritesRewards[8];
                      imgRewards[1].sprite = spritesRewards[0];
                      imgRewards[2].sprite = spritesRewards[28];
                      imgRewards[3].sprite = spritesRewards[8];
                      imgRewards[4].sprite = spritesRewards[0];
                      imgRewards[5].sprite = spritesRewards[8];
                      imgRewards[6].sprite = spritesRewards[28];
                      imgRewards[7].sprite = spritesRewards[8];
                      imgRewards[8].sprite = spritesRewards[8];
                      imgRewards[9].sprite = spritesRewards[0];
                      break;
                    case "RNG":
                      imgRewards[0].sprite = spritesRewards[13];
                      imgRewards[1].sprite = spritesRewards[0];
                      imgRewards[2].sprite = spritesRewards[33];
                      imgRewards[3].sprite = spritesRewards[13];
                      imgRewards[4].sprite = spritesRewards[0];
                      imgRewards[5].sprite = spritesRewards[13];
                      imgRewards[6].sprite = spritesRewards[33];
                      imgRewards[7].sprite = spritesRewards[13];
                      imgRewards[8].sprite = spritesRewards[13];
                      imgRewards[9].sprite = spritesRewards[0];
                      break;
                    case "WIS":
                      imgRewards[0].sprite = spritesRewards[18];
                      imgRewards[1].sprite = spritesRewards[0];
                      imgRewards[2].sprite = spritesRewards[38];
                      imgRewards[3].sprite = spritesRewards[18];
                      imgRewards[4].sprite = spritesRewards[0];
                      imgRewards[5].sprite = spritesRewards[18];
                      imgRewards[6].sprite = spritesRewards[38];
                      imgRewards[7].sprite = spritesRewards[18];
                      imgRewards[8].sprite = spritesRewards[18];
                      imgRewards[9].sprite = spritesRewards[0];
                      break;
                }
                break;
        case 4:
                switch(tempAlly.Class){
                    case "STR":
                      imgRewards[0].sprite = spritesRewards[4];
                      imgRewards[1].sprite = spritesRewards[0];
                      imgRewards[2].sprite = spritesRewards[24];
                      imgRewards[3].sprite = spritesRewards[4];
                      imgRewards[4].sprite = spritesRewards[0];
                      imgRewards[5].sprite = spritesRewards[4];
                      imgRewards[6].sprite = spritesRewards[24];
                      imgRewards[7].sprite = spritesRewards[4];
                      imgRewards[8].sprite = spritesRewards[4];
                      imgRewards[9].sprite = spritesRewards[0];
                      break;
                    case "DEX":
                      imgRewards[0].sprite = spritesRewards[9];
                      imgRewards[1].sprite = spritesRewards[0];
                      imgRewards[2].sprite = spritesRewards[29];
                      imgRewards[3].sprite = spritesRewards[9];
                      imgRewards[4].sprite = spritesRewards[0];
                      imgRewards[5].sprite = spritesRewards[9];
                      imgRewards[6].sprite = spritesRewards[29];
                      imgRewards[7].sprite = spritesRewards[9];
                      imgRewards[8].sprite = spritesRewards[9];
                      imgRewards[9].sprite = spritesRewards[0];
                      break;
                    case "RNG":
                      imgRewards[0].sprite = spritesRewards[14];
                      imgRewards[1].sprite = spritesRewards[0];
                      imgRewards[2].sprite = spritesRewards[34];
                      imgRewards[3].sprite = spritesRewards[14];
                      imgRewards[4].sprite = spritesRewards[0];
                      imgRewards[5].sprite = spritesRewards[14];
                      imgRewards[6].sprite = spritesRewards[34];
                      imgRewards[7].sprite = spritesRewards[14];
                      imgRewards[8].sprite = spritesRewards[14];
                      imgRewards[9].sprite = spritesRewards[0];
                      break;
                    case "WIS":
                      imgRewards[0].sprite = spritesRewards[19];
                      imgRewards[1].sprite = spritesRewards[0];
                      imgRewards[2].sprite = spritesRewards[39];
                      imgRewards[3].sprite = spritesRewards[19];
                      imgRewards[4].sprite = spritesRewards[0];
                      imgRewards[5].sprite = spritesRewards[19];
                      imgRewards[6].sprite = spritesRewards[39];
                      imgRewards[7].sprite = spritesRewards[19];
                      imgRewards[8].sprite = spritesRewards[19];
                      imgRewards[9].sprite = spritesRewards[0];
                      break;
                }
                break;
        // Tier 5 reaches the highest indices, 20 and 40 for WIS.
        case 5:
                switch(tempAlly.Class){
                    case "STR":
                      imgRewards[0].sprite = spritesRewards[5];
                      imgRewards[1].sprite = spritesRewards[0];
                      imgRewards[2].sprite = spritesRewards[25];
                      imgRewards[3].sprite = spritesRewards[5];
                      imgRewards[4].sprite = spritesRewards[0];
                      imgRewards[5].sprite = spritesRewards[5];
                      imgRewards[6].sprite = spritesRewards[25];
                      imgRewards[7].sprite = spritesRewards[5];
                      imgRewards[8].sprite = spritesRewards[5];
                      imgRewards[9].sprite = spritesRewards[0];
                      break;
                    case "DEX":
                      imgRewards[0].sprite = spritesRewards[10];
                      imgRewards[1].sprite = spritesRewards[0];
                      imgRewards[2].sprite = spritesRewards[30];
                      imgRewards[3].sprite = spritesRewards[10];
                      imgRewards[4].sprite = spritesRewards[0];
                      imgRewards[5].sprite = spritesRewards[10];
                      imgRewards[6].sprite = spritesRewards[30];
                      imgRewards[7].sprite = spritesRewards[10];
                      imgRewards[8].sprite = spritesRewards[10];
                      imgRewards[9].sprite = spritesRewards[0];
                      break;
                    case "RNG":
                      imgRewards[0].sprite = spritesRewards[15];
                      imgRewards[1].sprite = spritesRewards[0];
                      imgRewards[2].sprite = spritesRewards[35];
                      imgRewards[3].sprite = spritesRewards[15];
                      imgRewards[4].sprite = spritesRewards[0];
                      imgRewards[5].sprite = spritesRewards[15];
                      imgRewards[6].sprite = spritesRewards[35];
                      imgRewards[7].sprite = spritesRewards[15];
                      imgRewards[8].sprite = spritesRewards[15];
                      imgRewards[9].sprite = spritesRewards[0];
                      break;
                    case "WIS":
                      imgRewards[0].sprite = spritesRewards[20];
                      imgRewards[1].sprite = spritesRewards[0];
                      imgRewards[2].sprite = spritesRewards[40];
                      imgRewards[3].sprite = spritesRewards[20];
                      imgRewards[4].sprite = spritesRewards[0];
                      imgRewards[5].sprite = spritesRewards[20];
                      imgRewards[6].sprite = spritesRewards[40];
                      imgRewards[7].sprite = spritesRewards[20];
                      imgRewards[8].sprite = spritesRewards[20];
                      imgRewards[9].sprite = spritesRewards[0];
                      break;
                }
                break;
        }
        // blockBG is shown together with the panel and stays active until CloseInfoLevelRewards
        // hides both.
        m_RewardLevelUp.SetActive(true);
        blockBG.SetActive(true);
    }
    /// <summary>
    /// Reverses exactly the two activations made by OpenInfoLevelRewards. The reward sprites, star
    /// and animator controller are left as they are until the next open overwrites them.
    /// </summary>
    public void CloseInfoLevelRewards(){
        m_RewardLevelUp.SetActive(false);
        blockBG.SetActive(false);//Cerramos la ventana
    }
    /// <summary>
    /// Records in DataBase.levelCompleted[DataBase.mapID] which combination of the three
    /// difficulties the current map has been finished on, updating it from DataBase.difficulty. The
    /// transitions give: 0 none, 1 "Fácil", 2 "Normal", 3 "Difícil", 4 "Fácil" and "Normal", 5
    /// "Fácil" and "Difícil", 6 "Normal" and "Difícil", and 7 all three. Finishing a difficulty the
    /// value already includes changes nothing. For example, 0 then "Normal" gives 2, then "Fácil"
    /// gives 4, then "Difícil" gives 7.
    /// </summary>
    private void LevelCompleted(){
        // mapID must be a valid index into levelCompleted, or this read throws
        // IndexOutOfRangeException. A stored 7, or any value outside 0 to 6, falls to the outer
        // default and is left as is.
        switch (DataBase.levelCompleted[DataBase.mapID])
        {
            case 0:
                // difficulty is compared as an exact string, accents and case included, so a
                // spelling such as "Facil" matches no case and nothing is recorded.
                switch (DataBase.difficulty)
                {
                    case "Fácil":
                        DataBase.levelCompleted[DataBase.mapID] = 1;
                        break;
                    case "Normal":
                        DataBase.levelCompleted[DataBase.mapID] = 2;
                        break;
                    case "Difícil":
                        DataBase.levelCompleted[DataBase.mapID] = 3;
                        break;
                        default:
                        break;
                }
                break;
            // 1 already includes "Fácil", so only the other two difficulties move it on.
            case 1:
                switch (DataBase.difficulty)
                {
                    case "Normal":
                        DataBase.levelCompleted[DataBase.mapID] = 4;
                        break;
                    case "Difícil":
                        DataBase.levelCompleted[DataBase.mapID] = 5;
                        break;
                        default:
                        break;
                }
                break;
            // 2 already includes "Normal", so "Fácil" moves it to 4 and "Difícil" to 6.
            case 2:
                switch (DataBase.difficulty)
                {
                    case "Fácil":
                        DataBase.levelCompleted[DataBase.mapID] = 4;
                        break;
                    case "Difícil":
                        DataBase.levelCompleted[DataBase.mapID] = 6;
                        break;
                        default:
                        break;
                }
                break;
            // 3 already includes "Difícil", so "Fácil" gives 5 and "Normal" gives 6.
            case 3:
                switch (DataBase.difficulty)
                {
                    case "Fácil":
                        DataBase.levelCompleted[DataBase.mapID] = 5;
                        break;
                    case "Normal":
                        DataBase.levelCompleted[DataBase.mapID] = 6;
                        break;
                        default:
                        break;
                }
                break;
            // From 4, only "Difícil" is missing, so only it completes the set at 7.
            case 4:
                switch (DataBase.difficulty)
                {
                    case "Difícil":
                        DataBase.levelCompleted[DataBase.mapID] = 7;
                        break;
                        default:
                        break;
                }
                break;
            // From 5, only "Normal" is missing.
            case 5:
                switch (DataBase.difficulty)
                {
                    case "Normal":
                        DataBase.levelCompleted[DataBase.mapID] = 7;
                        break;
                        default:
                        break;
                }
                break;
            // From 6, only "Fácil" is missing; after this the value stays at 7 for good.
            case 6:
                switch (DataBase.difficulty)
                {
                    case "Fácil":
                        DataBase.levelCompleted[DataBase.mapID] = 7;
                        break;
                        default:
                        break;
                }
                break;
            default:
                break;
        }
    }
}
