/*
 * Static helpers for card data. They find the card resource whose date range covers a card's start
 * date, derive display names, classify a card number by its first eight digits into CardType and
 * map that to a localized label. They also mask and slice card numbers and compute the current
 * step of a virtual-card creation process. Every Has* and Is* predicate recomputes GetCardType, so
 * any card number they receive needs at least eight characters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using meltania.Proxies;
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Proxies.CardWallets;
using MelraTia.App;
using MelraTia.Core.Application.CardWallet;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using DorroVan;

namespace MelraTia.Core.ViewModels.Cards
{
    public static class CardHelper
    {
        /// <summary>
        /// Returns the first resource under key whose optional StartDate/EndDate range includes the
        /// card's DataInicio; it returns null when the dictionary is null, the key is absent, or
        /// nothing matches. DataInicio is parsed with DateTime.Parse only when a bound is present,
        /// and an unparsable value throws. A resource with only a StartDate matches any card that
        /// starts on or after that date.
        /// </summary>
        public static Card GetCard(string key, ConsultaCartoesOutputCartao consultaCartoesOutputCartao)
        {
            var cardsDictionary = CardManager.Instance.CardResources;

            if (cardsDictionary == null) return null;
            if (!cardsDictionary.ContainsKey(key)) return null;
            
            var card = cardsDictionary[key].FirstOrDefault(c =>
                (c.StartDate == null || c.StartDate <= DateTime.Parse(consultaCartoesOutputCartao.DataInicio)) &&
                (c.EndDate == null || c.EndDate >= DateTime.Parse(consultaCartoesOutputCartao.DataInicio)));

            return card;
        }


        /// <summary>
        /// Prefers the resource's AditionalName when it is non-blank; otherwise, and when no
        /// resource matches, falls back to the card's DesignacaoCartao.
        /// </summary>
        public static string GetCardName(string key, ConsultaCartoesOutputCartao consultaCartoesOutputCartao)
        {
            var card = GetCard(key, consultaCartoesOutputCartao);
            
            if (card == null) return consultaCartoesOutputCartao.DesignacaoCartao;
            
            return !string.IsNullOrWhiteSpace(card.AditionalName)? card.AditionalName : consultaCartoesOutputCartao.DesignacaoCartao;
        }

        public static bool GetCardIsActiveFromValidSituationCodes(string codigoSituacaoCartao)
        {
            // Only the exact string "02" counts as active; a null code throws.
            return codigoSituacaoCartao.Equals("02");
        }

        public static List<string> GetValidCardSituationCodes(bool isPhysical)
        {
            // Physical cards use the list from PhysicalCardStates, while virtual cards accept only
            // the single active state.
            return isPhysical ? PhysicalCardStates.GetValidCardSituationCodes() : new List<string>{VirtualCardStates.Active};
        }

        public static List<string> GetValidWithApplePayCardSituationCodes()
        {
            return PhysicalCardStates.GetValidWithApplePayCardSituationCodes();
        }

        /// <summary>
        /// Values count up from CoBranded = 0 in declaration order; NA is returned for any prefix
        /// GetCardType does not list.
        /// </summary>
        public enum CardType
        {
            CoBranded = 0, 
            BeFree, 
            Buffet, 
            Misto, 
            Credito, 
            Debito, 
            NA 
        }

        public static CardType GetCardType(string cardNumber)
        {
            // Matches on exactly the first eight characters; a number shorter than eight throws
            // ArgumentOutOfRangeException, and any unlisted prefix yields NA.
            switch (cardNumber.Substring(0, 8))
            {
                case "40081703":
                case "40081706":
                case "44064500":
                case "44064501":
                case "44064504":
                case "44064600":
                case "44064601":
                case "44064604":
                case "44064615":
                case "44064621":
                case "44064650":
                case "44064651":
                case "55832400":
                case "55832402":
                case "55832404":
                case "55832406":
                    return CardType.Credito;
                case "44064400":
                case "44064401":
                case "44064402":
                case "44064403":
                case "44064404":
                case "44064407":
                case "44064408":
                case "44064409":
                case "44064410":
                case "45944900":
                case "45944901":
                case "53918400":
                case "53918401":
                case "53918402":
                case "54083300":
                case "67770700":
                case "67770702":
                    return CardType.Debito;
                case "44064607":
                case "44064611":
                case "44064617":
                case "40081701":
                case "40081702":
                    return CardType.CoBranded;
                case "44064502":
                case "44064602":
                case "44064605":
                case "44064630":
                    return CardType.Misto;
                case "44064405":
                    return CardType.BeFree;
                case "44064406":
                    return CardType.Buffet;
                default:
                    return CardType.NA;
            }
        }

        /// <summary>
        /// Every enum value maps to a localized label with a fallback text; BeFree and Debito share
        /// the same key and fallback.
        /// </summary>
        public static string GetCardTypeName(CardType cardType)
        {
            switch (cardType)
            {
                 case CardType.BeFree: return EvreTor.Instance.LanguageService["Controls_Label_txtDebito", "!Débito!", TextResource.CONTROLS];
                 case CardType.Buffet: return EvreTor.Instance.LanguageService["Controls_Label_txtBuffet", "!Buffet!", TextResource.CONTROLS];
                 case CardType.CoBranded: return EvreTor.Instance.LanguageService["Controls_Label_txtCoBranded", "!CoBranded!", TextResource.CONTROLS];
                 case CardType.Credito: return EvreTor.Instance.LanguageService["Controls_Label_txtCredito", "!Crédito!", TextResource.CONTROLS];
                 case CardType.Debito: return EvreTor.Instance.LanguageService["Controls_Label_txtDebito", "!Débito!", TextResource.CONTROLS];
                 case CardType.Misto: return EvreTor.Instance.LanguageService["Controls_Label_txtMisto", "!Misto!", TextResource.CONTROLS];
                 case CardType.NA: return EvreTor.Instance.LanguageService["Controls_Label_txtNA", "!NA!", TextResource.CONTROLS];
                default: return string.Empty;
            }
        }

        /// <summary>
        /// true gives Landscape and false gives Portrait.
        /// </summary>
        public static CardImageOrientation GetCardImageOrientation(bool orientation)
        {
            return orientation ? CardImageOrientation.Landscape : CardImageOrientation.Portrait;
        }

        /// <summary>
        /// True for Credito, CoBranded and Misto; Misto is also true in HasDebitCardProperties.
        /// </summary>
        public static bool HasCreditCardProperties(string cardNumber)
        {
            return GetCardType(cardNumber).Equals(CardType.Credito) || GetCardType(cardNumber).Equals(CardType.CoBranded)
                || GetCardType(cardNumber).Equals(CardType.Misto);
        }

        /// <summary>
        /// Like HasCreditCardProperties, but it excludes Misto.
        /// </summary>
        public static bool HasOnlyCreditCardProperties(string cardNumber)
        {
            return GetCardType(cardNumber).Equals(CardType.Credito) || GetCardType(cardNumber).Equals(CardType.CoBranded);
        }

        /// <summary>
        /// True for Debito, BeFree, Buffet and Misto.
        /// </summary>
        public static bool HasDebitCardProperties(string cardNumber)
        {
            return GetCardType(cardNumber).Equals(CardType.Debito) || GetCardType(cardNumber).Equals(CardType.BeFree)
                || GetCardType(cardNumber).Equals(CardType.Buffet)
                || GetCardType(cardNumber).Equals(CardType.Misto);
        }

        public static bool HasBothCreditAndDebitProperties(string cardNumber)
        {
            return GetCardType(cardNumber).Equals(CardType.Misto);
        }

        public static string ProtectCard(string cardNumber)
        {
            // Keeps the first four and the last four characters. For example, "1234567812345678"
            // becomes "1234 XXXX XXX 5678".
            return cardNumber.Substring(0, 4) + " XXXX XXX " + cardNumber.Substring(cardNumber.Length - 4, 4);
        }

        public static string GetShortCardNumberFromCardNumber(string cardNumber)
        {
            // Takes seven characters starting at index 8, so the input needs at least fifteen
            // characters. For example, "1234567812345678" gives "1234567".
            return cardNumber.Substring(8, 7);
        }

        public static bool IsBefree(string cardNumber)
        {
            return GetCardType(cardNumber).Equals(CardType.BeFree);
        }

        public static bool IsDebit(string cardNumber)
        {
            return GetCardType(cardNumber).Equals(CardType.Debito);
        }

        public static bool IsGR8(string designation)
        {
            // Exact, case-sensitive comparison with the full designation string.
            return designation == "CARTÃO GR8";
        }

        /// <summary>
        /// The steps are checked in order. No card number gives Step1; tokenization not both
        /// started and completed gives Step2; no PIN gives Step3; otherwise Step4. Only the string
        /// "1" counts as set. For example, a number present, both tokenization flags "1" and
        /// PinAtribuido "0" give Step3.
        /// </summary>
        public static CwActivationStatus GetCWProcessState(CriacaoCartaoProcesso criacaoCartaoProcesso)
        {
            var hasCardNumber = !string.IsNullOrEmpty(criacaoCartaoProcesso.NrCartao);
            var tokenizationStarted = criacaoCartaoProcesso.TokenizacaoIniciada == "1";
            var tokenizationCompleted = criacaoCartaoProcesso.TokenizacaoConcluida == "1";
            var pinAssigned = criacaoCartaoProcesso.PinAtribuido == "1";

            if (!hasCardNumber)
            {
                return CwActivationStatus.Step1;
            } 
            if (!tokenizationStarted || !tokenizationCompleted)
            {
                return CwActivationStatus.Step2;
            }
            if (!pinAssigned)
            {
                return CwActivationStatus.Step3;
            }

            return CwActivationStatus.Step4;
        }
        
        /// <summary>
        /// The same ladder, applied to an existing card's virtual-card fields; there is no started
        /// flag here, so only completed tokenization moves past Step2.
        /// </summary>
        public static CwActivationStatus GetCWProcessState(ConsultaCartoesOutputCartao card)
        {
            var hasVirtualCardNumber = !string.IsNullOrEmpty(card.NrCartaoVirtual);
            var tokenizationCompleted = card.TokenizacaoCartaoVirtualConcluida == "1";
            var pinAssigned = card.PinCartaoVirtualAtribuido == "1";

            if (!hasVirtualCardNumber)
            {
                return CwActivationStatus.Step1;
            } 
            
            if (!tokenizationCompleted)
            {
                return CwActivationStatus.Step2;
            }
            
            if (!pinAssigned)
            {
                return CwActivationStatus.Step3;
            }

            return CwActivationStatus.Step4;
        }
    }
}
