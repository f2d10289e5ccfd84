/*
 * Names the transaction kinds. Members take implicit values from zero upward, so reordering them
 * changes any stored or compared numbers.
 */
using MelraTia.ViewModels;
using System.Runtime.CompilerServices;

namespace MelraTia.Core.ViewModels.Base
{
	public enum TransactionType
	{
		TransferenciaEntreContasCA,
		TransferenciaInterbancaria,
		CarregamentoTelemovel,
		PagamentoServicos,
		PagamentoEstado,
		PagamentoSegurancaSocial,
		CardTransferDO,
		CardTransferPermanent,
		CardPayment,
		CardChangePaymentMethod,
		ChargeBeFreeMethod,
		TransferenciaImediata
	}
}
