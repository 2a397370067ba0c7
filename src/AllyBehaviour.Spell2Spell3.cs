/*
 * Turns a press of the second or third spell button into the matching spell coroutine for the ally
 * whose turn it is. Spell2 and Spell3 follow the same path. They do nothing if that ally is
 * stunned. Otherwise they mark their own slot as chosen, cancel any other chosen slot, and strip
 * runtime click listeners from every character button. On a player turn they then match the ally's
 * Id to start one coroutine and show that slot's cancel button. Both read static turn and GUI
 * state from TurnBehaviour, ActionBehaviour, InitManager and GuiBehaviour, and share the
 * spellActivated flags, charBtns and cancelSpells with the rest of this partial class.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{
    /// <summary>
    /// Handles a choice of the second spell slot and returns nothing; its whole effect is the
    /// change to the spellActivated flags, the cleared charBtns listeners, one started coroutine
    /// and the shown cancelSpells[1]. Calling it twice in a row, with no other slot chosen, skips
    /// CancelSpell because only flags 1 and 3 are tested. If the turn guards still pass, it starts
    /// another instance of the same coroutine.
    /// </summary>
    public void Spell2()
    {
        // A stunned active unit gets nothing: no flag is raised, no listeners are removed and no
        // coroutine starts, so the press is ignored. TurnBehaviour.activeTurn must be a valid
        // index here and into InitManager.allies below, because the same value indexes both.
        if (!ActionBehaviour.stuned[TurnBehaviour.activeTurn])
        {
            // The flag is raised before the conflict check. It stays raised even when a later
            // guard (enemy turn, notYourTurn, or an Id with no case) keeps anything from starting,
            // so it can be true with no spell coroutine running.
            spellActivated2 = true;

            // Only the other two slots are tested, so choosing slot 2 while slot 2 is already
            // chosen does not cancel anything. Example: after a slot 1 choice spellActivated1 is
            // true, so this branch runs, and afterwards only spellActivated2 is left raised by
            // this method.
            if (spellActivated1 || spellActivated3)
            {
                // CancelSpell runs while the previous slot's flag is still set and spellActivated2
                // is already true, so anything it reads from these flags sees both the old slot
                // and this one as chosen.
                CancelSpell();
                // Chained assignment clears both other flags after CancelSpell returns, so slots 1
                // and 3 end up false no matter what CancelSpell did with them.
                spellActivated1 = spellActivated3 = false;
            }

            // Every character button is stripped on each call, even when nothing is started below.
            // After a press on an enemy turn, or while notYourTurn is set, the buttons are left
            // with no runtime click handlers.
            for (int i = 0; i < charBtns.Length; i++)
            {
                // RemoveAllListeners on a UnityEvent removes only listeners added from script with
                // AddListener; handlers wired persistently in the Inspector stay attached to the
                // button.
                charBtns[i].onClick.RemoveAllListeners();
            }
            // On an enemy turn the method stops here, but the flag change and the listener
            // clearing above have already taken effect.
            if (!TurnBehaviour.enemyTurn)
            {
                // The Id of the ally in the active turn slot selects the coroutine. The case
                // labels are not in numeric order, which a switch ignores, and C# rejects
                // duplicate labels, so each Id maps to exactly one coroutine. Every Id from 1 to
                // 78 has a case; any other value falls through and starts nothing.
                switch (InitManager.allies[TurnBehaviour.activeTurn].Id)
                {
                    // Id 1 starts GolpeContundente. Each case repeats the same notYourTurn test
                    // after the Id has matched. A press while that GUI flag is set leaves the flag
                    // raised and the buttons cleared, but starts nothing and does not activate the
                    // cancel button.
                    case 1:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            // StartCoroutine runs the iterator up to its first yield before
                            // returning, so GolpeContundente's first step happens before the
                            // cancel button on the next line is activated.
                            StartCoroutine(GolpeContundente());
                            // Index 1 of cancelSpells belongs to this second slot, and Spell3 uses
                            // index 2. The button is activated only in the same branch that
                            // started a coroutine.
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 2 starts DisparoVenenoso, which Id 18 also uses. The two Ids also share
                    // SoplidoToxico in Spell3, so they behave alike for both slots.
                    case 2:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(DisparoVenenoso());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 3 starts BrisaSanadora, shared with Ids 19, 26 and 35. Together with Cura
                    // it is one of the two coroutines that four Ids reach in this switch, so a
                    // change to it reaches all of them.
                    case 3:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(BrisaSanadora());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 4 starts CortePerforante, shared with Ids 25 and 34. In Spell3 those
                    // three Ids, plus Id 20, all start CorteVertical.
                    case 4:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CortePerforante());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 5 starts LluviaDeFlechas, which Id 21 also uses. In Spell3 the two split:
                    // Id 5 gets Diana and Id 21 gets FlechaParalizante.
                    case 5:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(LluviaDeFlechas());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 6 starts CorteSuperficial, shared with Id 22. In Spell3 both start
                    // MejoriaNotable, as do Ids 28 and 37.
                    case 6:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CorteSuperficial());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 7 is the only Id that reaches GolpeSeco. Its Spell3 choice, Furia, is
                    // shared with Id 23.
                    case 7:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(GolpeSeco());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 8 starts Cura, which Ids 12, 24 and 41 also reach here. Its Spell3
                    // choice, SanacionMultiple, is used by no other Id.
                    case 8:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Cura());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 25 reuses CortePerforante, the same coroutine as Ids 4 and 34, so only
                    // the Id lookup differs between them for this slot.
                    case 25:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CortePerforante());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 26 starts BrisaSanadora like Id 3. In Spell3 it is the only Id that
                    // reaches Sentencia.
                    case 26:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(BrisaSanadora());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 27 is the only Id that starts TripleDisparo. In Spell3 it shares Senalar
                    // with Id 36.
                    case 27:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(TripleDisparo());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 28 alone reaches CorteTangente here, but in Spell3 it joins Ids 6, 22 and
                    // 37 on MejoriaNotable.
                    case 28:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CorteTangente());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 9 starts Aplastar, shared with Id 38. In Spell3 Id 9 joins Ids 1 and 17
                    // on Guardia, although those three start three different coroutines in this
                    // switch.
                    case 9:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Aplastar());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 10 alone starts FlechaEnsartadora. In Spell3 it shares NubeDeFlechas with
                    // Id 39.
                    case 10:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(FlechaEnsartadora());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 11 starts CorteVisceral, which Id 40 also uses. In Spell3 they split into
                    // Culatazo and Emboscar.
                    case 11:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CorteVisceral());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 12 is one of the four Ids that reach Cura. In Spell3 it is the only Id
                    // that reaches Merma.
                    case 12:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Cura());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 42 alone starts GolpeAfilado. In Spell3 it shares VientosNordicos with Id
                    // 46.
                    case 42:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(GolpeAfilado());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 43 alone starts HojaDoble. In Spell3 it shares DanzaDeCuchillas with Id
                    // 47.
                    case 43:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(HojaDoble());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 44 starts MuroDeFuego, shared with Id 48. The pair also share
                    // CuerpoEnLlamas in Spell3, so both slots behave the same for them.
                    case 44:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(MuroDeFuego());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 45 alone starts HachaSangrante. In Spell3 it shares Rebote with Id 49.
                    case 45:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(HachaSangrante());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 13 alone starts TorbellinoDeFuego. In Spell3 it shares LlamaInterna with
                    // Id 54.
                    case 13:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(TorbellinoDeFuego());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 14 starts DisparoMultiple, as does Id 56. In Spell3 they split into
                    // VistaElfica and Condena.
                    case 14:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(DisparoMultiple());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 15 starts EstocadaProfunda, shared with Id 66.
                    case 15:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(EstocadaProfunda());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 16 starts Brebaje, shared with Id 57. In Spell3 they split into Drenaje
                    // and RunaDePoder.
                    case 16:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Brebaje());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 50 starts Zantetsuken, as does Id 65. In Spell3 the two split into
                    // EspirituGuerrero and EspirituSanador.
                    case 50:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Zantetsuken());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 51 alone starts Chupavidas. In Spell3 it shares Miedo with Id 55.
                    case 51:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Chupavidas());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 52 starts CadenaElectrica, while Id 68 starts the separate CadenaHelada.
                    // Both still share OracionSanadora in Spell3.
                    case 52:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CadenaElectrica());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 53 starts Hanare, shared with Id 67.
                    case 53:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Hanare());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 29 starts Regicida, also reached by Id 75.
                    case 29:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Regicida());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 30 alone starts GolpeMaestro. In Spell3 it shares GritoDeGuerra with Id
                    // 74.
                    case 30:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(GolpeMaestro());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 31 starts CuraSagrada, shared with Id 77. The pair also share Destello in
                    // Spell3.
                    case 31:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CuraSagrada());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 32 starts DisparoAtronador, as does Id 76. Both also start Nuke in
                    // Spell3.
                    case 32:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(DisparoAtronador());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 58 starts GolpeMaldito, and Id 59 further down does the same. Both also
                    // share Terror in Spell3, so they act alike in both slots.
                    case 58:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(GolpeMaldito());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 60 is the only Id that starts Aplastacraneos. In Spell3 it is likewise
                    // the only Id on Proteccion.
                    case 60:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Aplastacraneos());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 61:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(EstocadaPerforante());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 62:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(FlechaAfilada());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 63 alone starts GolpeHelado, and in Spell3 it is the only Id that reaches
                    // Rayo.
                    case 63:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(GolpeHelado());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 69:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(FrioInvernal());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 33 sits between Ids 69 and 64 in this list. It alone starts Rabia here
                    // and PoderIndomito in Spell3.
                    case 33:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Rabia());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 64:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CorteLlameante());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 70:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(LanzaElectrica());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 71:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CorteAgresivo());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 72 alone starts GranadaCegadora. Its Spell3 choice, PuntosDebiles, is
                    // likewise used by no other Id.
                    case 72:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(GranadaCegadora());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 73:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(LluviaDeFuego());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 78 is the highest Id with a case here, and any larger Id starts nothing.
                    // It alone reaches EscudoDeFuego.
                    case 78:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(EscudoDeFuego());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 17 starts GolpeProfundo, which no other Id uses. In Spell3 it shares
                    // Guardia with Ids 1 and 9.
                    case 17:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(GolpeProfundo());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 18:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(DisparoVenenoso());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 19:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(BrisaSanadora());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 20 alone starts CorteDoble, but in Spell3 it joins Ids 4, 25 and 34 on
                    // CorteVertical.
                    case 20:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CorteDoble());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 21:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(LluviaDeFlechas());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 22:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CorteSuperficial());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 23 alone starts GolpeAturdidor. In Spell3 it shares Furia with Id 7.
                    case 23:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(GolpeAturdidor());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 24 is the third Id here to start Cura. In Spell3 it is the only Id that
                    // reaches AumentoMagico.
                    case 24:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Cura());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 34 is the third Id that starts CortePerforante, after Ids 4 and 25.
                    case 34:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CortePerforante());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 35:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(BrisaSanadora());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 36 alone starts DisparoExacto. In Spell3 it shares Senalar with Id 27.
                    case 36:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(DisparoExacto());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 37:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(HojaDanzante());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 38:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Aplastar());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 39 alone starts Desmotivacion. In Spell3 it shares NubeDeFlechas with Id
                    // 10.
                    case 39:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Desmotivacion());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 40:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CorteVisceral());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 41 is the fourth Id that reaches Cura. In Spell3 it alone reaches
                    // Lentitud.
                    case 41:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Cura());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 46:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(GolpeDeEscudo());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 47 alone starts Liderazgo here, while in Spell3 it shares
                    // DanzaDeCuchillas with Id 43.
                    case 47:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Liderazgo());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 48:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(MuroDeFuego());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 49:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Rafaga());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 54 alone starts LlamaPurgadora. In Spell3 it shares LlamaInterna with Id
                    // 13.
                    case 54:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(LlamaPurgadora());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 55:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CorteMaldito());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 56:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(DisparoMultiple());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 57:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Brebaje());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 65:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Zantetsuken());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 66:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(EstocadaProfunda());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 67:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Hanare());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 68 is the only Id that starts CadenaHelada.
                    case 68:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CadenaHelada());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 59 repeats Id 58's choice, GolpeMaldito, and the two match again in
                    // Spell3.
                    case 59:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(GolpeMaldito());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 74:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(EspadaContundente());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 75:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Regicida());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 76:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(DisparoAtronador());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    // Id 77 is the last case, and any Id not listed falls out of the switch with
                    // no coroutine and no cancel button. The flag and the cleared listeners set
                    // above remain in place.
                    case 77:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CuraSagrada());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Handles a choice of the third spell slot with the same guards and order as Spell2. It raises
    /// spellActivated3, cancels only when slot 1 or 2 was chosen, and activates cancelSpells[2].
    /// The switch covers the same Ids, 1 to 78, but maps several of them to different coroutines
    /// than the second slot.
    /// </summary>
    public void Spell3()
    {
        // The stun test comes first here too, so a stunned active unit leaves every flag, listener
        // and cancel button as it was.
        if (!ActionBehaviour.stuned[TurnBehaviour.activeTurn])
        {
            // Raised before any later guard, so an enemy turn, a set notYourTurn or an unmatched
            // Id leaves spellActivated3 true with nothing started.
            spellActivated3 = true;

            // Choosing slot 3 again while it is already chosen skips CancelSpell, because
            // spellActivated3 itself is not part of this test.
            if (spellActivated1 || spellActivated2)
            {
                // CancelSpell sees the previous slot's flag together with spellActivated3, which
                // is already true at this point.
                CancelSpell();
                // Both other flags are cleared after CancelSpell returns, so slots 1 and 2 end up
                // false regardless of what CancelSpell did.
                spellActivated1 = spellActivated2 = false;
            }

            // As in Spell2, every character button loses its runtime listeners on each accepted
            // call, whether or not a coroutine starts below.
            for (int i = 0; i < charBtns.Length; i++)
            {
                charBtns[i].onClick.RemoveAllListeners();
            }
            // An enemy turn stops here with the flag raised and the listeners already gone.
            if (!TurnBehaviour.enemyTurn)
            {
                // The same Id lookup as Spell2, indexed by activeTurn. Ids outside 1 to 78 match
                // no case and start nothing.
                switch (InitManager.allies[TurnBehaviour.activeTurn].Id)
                {
                    // Id 1 starts Guardia, which Ids 9 and 17 also reach. Like every case here, it
                    // runs only while notYourTurn is false.
                    case 1:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            // The coroutine runs up to its first yield inside StartCoroutine,
                            // before cancelSpells[2] is activated.
                            StartCoroutine(Guardia());
                            // Index 2 of cancelSpells is this slot's cancel button. It is shown
                            // only together with a started coroutine.
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    // Id 2 starts SoplidoToxico, shared with Id 18, which matches their shared
                    // DisparoVenenoso in Spell2.
                    case 2:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(SoplidoToxico());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    // Id 3 is the only Id that starts Reduccion, although in Spell2 it shares
                    // BrisaSanadora with three other Ids.
                    case 3:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Reduccion());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    // Id 4 starts CorteVertical, the coroutine with the most Ids in this switch:
                    // Ids 4, 20, 25 and 34.
                    case 4:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CorteVertical());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 5:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Diana());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    // Id 6 starts MejoriaNotable, which Ids 22, 28 and 37 also reach, so a change
                    // to it affects four Ids.
                    case 6:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(MejoriaNotable());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 7:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Furia());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    // Id 8 is the only Id that starts SanacionMultiple.
                    case 8:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(SanacionMultiple());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 25:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CorteVertical());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    // Id 26 is the only Id that reaches Sentencia.
                    case 26:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Sentencia());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    // Id 27 starts Senalar, shared with Id 36.
                    case 27:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Senalar());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 28:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(MejoriaNotable());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 9:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Guardia());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 10:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(NubeDeFlechas());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 11:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Culatazo());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 12:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Merma());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    // Id 42 starts VientosNordicos, which Id 46 also reaches.
                    case 42:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(VientosNordicos());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 43:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(DanzaDeCuchillas());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    // Id 44 starts CuerpoEnLlamas, shared with Id 48, mirroring their shared
                    // MuroDeFuego in Spell2.
                    case 44:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CuerpoEnLlamas());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 45:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Rebote());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 13:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(LlamaInterna());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 14:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(VistaElfica());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 15:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(HojaIncapacitante());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 16:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Drenaje());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 50:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(EspirituGuerrero());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    // Id 51 starts Miedo, also used by Id 55.
                    case 51:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Miedo());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    // Id 52 starts OracionSanadora, shared with Id 68 even though their Spell2
                    // coroutines differ.
                    case 52:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(OracionSanadora());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 53:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(PunteriaLetal());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 29:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(GolpeCruzado());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 30:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(GritoDeGuerra());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    // Id 31 starts Destello, shared with Id 77.
                    case 31:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Destello());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    // Id 32 starts Nuke, shared with Id 76.
                    case 32:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Nuke());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    // Id 58 starts Terror, shared with Id 59.
                    case 58:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Terror());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 60:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Proteccion());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 61:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Animos());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 62:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Apuntar());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 63:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Rayo());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 69:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(VientoHelado());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 33:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(PoderIndomito());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 64:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(UltimoAliento());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    // Id 70 alone starts OracionSolar.
                    case 70:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(OracionSolar());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 71:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Desmembramiento());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 72:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(PuntosDebiles());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 73:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Avivar());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    // Id 78, the highest Id with a case, alone starts AlientoPesado.
                    case 78:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(AlientoPesado());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 17:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Guardia());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 18:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(SoplidoToxico());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    // Id 19 is the only Id that reaches Absorcion, though in Spell2 it shares
                    // BrisaSanadora.
                    case 19:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Absorcion());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 20:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CorteVertical());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 21:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(FlechaParalizante());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 22:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(MejoriaNotable());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    // Id 23 starts Furia, the same coroutine as Id 7.
                    case 23:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Furia());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 24:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(AumentoMagico());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 34:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CorteVertical());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    // Id 35 alone starts Impulso.
                    case 35:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Impulso());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 36:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Senalar());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 37:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(MejoriaNotable());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 38:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Estruendo());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 39:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(NubeDeFlechas());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    // Id 40 alone starts Emboscar, while in Spell2 it shares CorteVisceral with Id
                    // 11.
                    case 40:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Emboscar());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 41:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Lentitud());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 46:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(VientosNordicos());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 47:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(DanzaDeCuchillas());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 48:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CuerpoEnLlamas());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 49:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Rebote());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 54:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(LlamaInterna());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 55:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Miedo());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    // Id 56 alone starts Condena.
                    case 56:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Condena());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 57:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(RunaDePoder());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 65:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(EspirituSanador());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    // Id 66 alone starts Persecuccion, while in Spell2 it shares EstocadaProfunda
                    // with Id 15.
                    case 66:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Persecuccion());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 67:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Tension());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 68:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(OracionSanadora());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 59:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Terror());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    // Id 74 starts GritoDeGuerra, the same coroutine as Id 30.
                    case 74:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(GritoDeGuerra());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    // Id 75 is the only Id that reaches CorteAfilado.
                    case 75:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CorteAfilado());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 76:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Nuke());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    // Id 77 is the last case, and an unmatched Id leaves the switch with
                    // spellActivated3 raised, the buttons cleared and cancelSpells[2] not
                    // activated by this call.
                    case 77:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Destello());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                }
            }
        }
    }
}
