// Stands in for the bank's servers: the details of a booked transaction and the PDF receipts and documents built from the data.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace BankServer
{
    static class DocumentMethods
    {
        public static void Register()
        {
            MethodLayer.Add("CAGetTransactionDetails", Access.Session, call =>
            {
                var t = OwnTransaction(call, call.Str("LogEntryId"));
                return new
                {
                    LogEntryId = long.Parse(t.TransactionId), t.Date, AccountNumber = t.FromAccount, t.Amount, BusinessUser = t.SubscriptionId, BusinessUserName = call.Customer.Name,
                    t.WebMethodName, WebMethodNameSpace = "", MessageBody = t.Body, MessageBodyOutput = t.Body, ProcessingStatus = "Processed", FinalStatus = "Executed"
                };
            });
            MethodLayer.Add("CAGetNewPdfV3", Access.Session, call =>
            {
                var names = call.Find("ParamNameList")?.ToObject<string[]>() ?? new string[0];
                var values = call.Find("ParamValueList")?.ToObject<string[]>() ?? new string[0];
                var lines = names.Zip(values, (n, v) => $"{n}: {v}").ToList();
                // A receipt describes its operation; a contract document (the teen app's) carries a log entry that names none.
                var operation = call.State.Transactions.FirstOrDefault(t => t.TransactionId == call.Str("LogentryId") && t.SubscriptionId == call.Subscription.SubscriptionId);
                if (operation != null)
                    lines.AddRange(Describe(operation));
                var pdf = Pdf.Build(call.Str("ReportDescription") ?? "Comprovativo", lines);
                var id = 0L;
                if (call.Find("IsToSave")?.ToObject<bool>() == true)
                    call.State.SavedDocuments[id = call.State.SavedDocuments.Count + 1] = pdf;
                return new { Pdf = pdf, ReportInstanceId = id };
            });
            MethodLayer.Add("GetExistingPdf", Access.Session, call =>
                new { Pdf = call.State.SavedDocuments.TryGetValue((long)call.Find("ReportInstanceId"), out var pdf) ? pdf : throw new BankError("INVALID_DOCUMENT", "Documento inexistente.") });
            MethodLayer.Add("ObtemDescricoesGenericas", Access.Session, GenericDescriptions);
            MethodLayer.Add("CAConsultaDocumentosDigitais", Access.Session, call =>
            {
                var (from, to) = (call.Date("DataInicio") ?? DateTime.MinValue, call.Date("DataFim") ?? DateTime.MaxValue);
                return new
                {
                    Documentos = call.State.Transactions.Where(t => t.SubscriptionId == call.Subscription.SubscriptionId && t.Date >= from && t.Date <= to)
                        .Select(t => new { LogEntryId = long.Parse(t.TransactionId), t.Date, Descricao = t.Description }).ToArray()
                };
            });
            MethodLayer.Add("CAGetDocumentPDF", Access.Session, call =>
            {
                var lines = new List<string>();
                foreach (var account in call.State.Accounts.Where(a => a.CustomerNumber == call.Subscription.CustomerNumber))
                {
                    lines.Add($"{account.Product} {account.AccountNumber}  IBAN {account.Iban}  Saldo {account.Balance:0.00} EUR");
                    lines.AddRange(account.Movements.OrderBy(m => m.OperationDate).Select(m => $"  {m.OperationDate:yyyy-MM-dd} {m.Description} {(m.DC == "0" ? "-" : "+")}{m.Amount:0.00}"));
                }
                return new { Pdf = Pdf.Build("Extrato - " + call.Customer.Name, lines) };
            });
        }

        /// <summary>
        /// Text for a document as a one-column table: "Header" gives the bank's three header lines, the branch's town and its
        /// state (Parametros: bank code, branch code); "RAL" the general conditions' lines.
        /// </summary>
        static object GenericDescriptions(MethodCall call)
        {
            var parameters = call.Find("Parametros")?.ToObject<string[]>() ?? new string[0];
            var branch = call.State.Branches.FirstOrDefault(b => parameters.Length > 1 && b.Code == parameters[1]?.PadLeft(4, '0')) ?? call.State.Branches.First(b => b.Code == call.Customer.BranchCode);
            var lines = call.Str("Codigo") switch
            {
                "Header" => new[] { "MelraTia", $"Balcão {branch.Name}", $"{branch.Street}, {branch.PostalCode} {branch.Locality}", branch.Locality, "ATIVA" },
                "RAL" => call.State.GeneralConditions.ToArray(),
                _ => throw new BankError("INVALID_CODE", "Código de descrição desconhecido.")
            };
            return new { Resultado = new { Table = lines.Select(l => new { Linha = l }) } };
        }

        static Transaction OwnTransaction(MethodCall call, string id) =>
            call.State.Transactions.FirstOrDefault(t => t.TransactionId == id && t.SubscriptionId == call.Subscription.SubscriptionId)
            ?? throw new BankError("INVALID_TRANSACTION", "Operação inexistente.");

        static IEnumerable<string> Describe(Transaction t) => new[]
        {
            $"Operação: {t.TransactionId} ({t.WebMethodName})", $"Data: {t.Date:yyyy-MM-dd HH:mm}", $"Conta de origem: {t.FromAccount}",
            $"Destino: {t.ToAccount} {t.ToName}", $"Montante: {t.Amount:0.00} EUR", $"Comissão: {t.Commission:0.00} EUR  Imposto do selo: {t.Tax:0.00} EUR"
        };
    }

    /// <summary>A one-page PDF of text lines (Helvetica, WinAnsi).</summary>
    static class Pdf
    {
        public static byte[] Build(string title, IEnumerable<string> lines)
        {
            var text = new StringBuilder("BT /F1 16 Tf 50 790 Td (" + Escape(title) + ") Tj /F1 10 Tf 0 -28 Td 14 TL");
            foreach (var line in lines.Take(50))
                text.Append(" (" + Escape(line) + ") Tj T*");
            text.Append(" ET");
            var ansi = CodePagesEncodingProvider.Instance.GetEncoding(1252); // WinAnsi, which has "€" where Latin-1 has none
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                $"<< /Length {ansi.GetByteCount(text.ToString())} >>\nstream\n{text}\nendstream"
            };
            var output = new MemoryStream();
            void Write(string s) { var bytes = ansi.GetBytes(s); output.Write(bytes, 0, bytes.Length); }
            Write("%PDF-1.4\n");
            var offsets = new List<long>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(output.Position);
                Write($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }
            var xref = output.Position;
            Write($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n" + string.Concat(offsets.Select(o => $"{o:0000000000} 00000 n \n")));
            Write($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            return output.ToArray();
        }

        static string Escape(string s) => (s ?? "").Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
    }
}
