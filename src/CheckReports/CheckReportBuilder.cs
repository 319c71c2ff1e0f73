/*
 * Turns cheque and payment records into fragments of printed documents. Each public builder loads
 * records through Check.CheckFill or Finance.FinanceFill and converts every record into a row of
 * display strings. It then appends string-table pieces around each cell, wrapped in display fonts.
 * The finance builders all follow one path: sum the payment prices, collect the cheques behind
 * qualifying payments while tagging each with its payment id, and write either a payment table or
 * a one-line total. They then hand the gathered cheques to a private cheque-table builder and
 * append balance lines derived from the invoice total. Which parts appear depends on DisplayInfo
 * settings read from Utils.DisplayData at call time.
 */
namespace CheckReports {
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text;
    using Check = ValdaLor.Classes.Check;
    using CurrencyLabel = ValdaLor.Controls.CurrencyLabel;
    using DisplayInfo = ValdaLor.Code.DisplayInfo;
    using Finance = ValdaLor.Classes.Finance;
    using PersianDateHelper = PersianDateUtilities.PersianDateHelper;
    using ReceiptBuilder = ReceiptPrinting.ReceiptBuilder;
    using StringTable = StringTable2.StringTable;
    using Utils = ValdaLor.Code.Utils;

    /// <summary>
    /// Builds the cheque and payment sections of printed documents.
    /// </summary>
    internal class CheckReportBuilder : ReceiptBuilder {

        /// <summary>
        /// Every fixed piece of text in this class comes from this single lookup: captions, the
        /// fragments appended around cells, and the keys compared against record fields and
        /// headers. Changing output wording therefore means changing string table entries, not this
        /// code. Comparisons such as header == Text(...) only hold while the table returns the same
        /// text on each call.
        /// </summary>
        private static string Text(int id) {
            return StringTable.Lookup2(id);
        }

        /// <summary>
        /// Runs a value through the date helper's digit localization. Headers, cell values and the
        /// embedded date in single-payment lines go through it, so every printed number uses one
        /// consistent digit conversion.
        /// </summary>
        private static string Digits(string value) {
            return PersianDateHelper.LocalizeDigitsForDisplay(value);
        }

        /// <summary>
        /// Combines the two steps applied to most table cells: localize digits first, then wrap the
        /// result in the given font through the base ReceiptBuilder. Total and balance captions
        /// built from lookups, title and the currency call WrapWithFont directly, so their text is
        /// not digit-localized except where Digits is applied to an embedded part.
        /// </summary>
        private static string Cell(Font font, string value) {
            return ReceiptBuilder.WrapWithFont(font, Digits(value));
        }

        /// <summary>
        /// Copies five consecutive entries of display.Fonts starting at first, so first = 0 yields
        /// fonts 0 to 4, 5 yields 5 to 9, and 10 yields 10 to 14. display.Fonts must hold at least
        /// first + 5 entries. Callers read index 3 for captions, header cells and totals, and index
        /// 4 for data cells. Indexes 0 to 2 are copied but never read in this class.
        /// </summary>
        private static Font[] SelectFonts(DisplayInfo display, int first) {
            Font[] fonts = new Font[5];
            for (int i = 0; i < fonts.Length; i++) {
                fonts[i] = display.Fonts[first + i];
            }
            return fonts;
        }

        /// <summary>
        /// Builds a numbered table of the cheques attached to record id. kind picks which cheque
        /// category is requested from Check.CheckFill. Returns an empty string when no cheques come
        /// back, so callers can append the result without checking.
        /// </summary>
        public static string BuildCheckTable(int id, int kind) {
            string checkKind = "";
            // Kinds 4, 5, 17 and 18 each select a lookup entry as the category. Any other kind
            // leaves checkKind as the empty string, and that empty category is still passed to
            // Check.CheckFill.
            if (kind == 4) {
                checkKind = Text(unchecked(-(1332624635)) ^ -1332698873);
            } else if (kind == 5) {
                checkKind = Text(1442047641 ^ 1441957647);
            } else if (kind == 17) {
                checkKind = Text(-533453086 ^ -533379706);
            } else if (kind == 18) {
                checkKind = Text(1642814435 ^ 1642739761);
            }
            List<Check> checks = Check.CheckFill(checkKind, id);
            // The early return also guarantees that rows[0] exists when the data loop below reads
            // rows[0].Length.
            if (checks.Count == 0) {
                return "";
            }
            // headers and rows are built in parallel: cell i of every row holds the value for
            // headers[i]. The loops below rely on this by indexing headers with the column number.
            List<string> headers = new List<string>();
            List<string[]> rows = new List<string[]>();
            headers.Add(Text(unchecked(534317242 + 240422650) ^ 774746080));
            headers.Add(Text(387941899 ^ 387554087));
            headers.Add(Text(unchecked(-(1710557888)) ^ -1710430086));
            headers.Add(Text(~595789524 ^ -595925915));
            headers.Add(Text(unchecked(-563132768 - 1605609968) ^ 2126223360));
            // The last header wraps CurrencyLabel.Currency between two lookups. The header loop
            // and the row loop rebuild the same kind of text for their comparisons, so the
            // currency is read again at each comparison.
            headers.Add(Text(228443958 ^ 228419996) + CurrencyLabel.Currency + Text(1348571757 ^ 1348576753));
            // Each row gets six cells: a 1-based sequence number (the third cheque shows 3),
            // CheckID, CheckNumber and CheckTo as stored, the date formatted by PersianDateHelper,
            // and the price formatted by Utils.ToNumberString with its flag set to true.
            for (int i = 0; i < checks.Count; i++) {
                string[] row = new string[headers.Count];
                row[0] = (i + 1).ToString();
                row[1] = checks[i].CheckID.ToString();
                row[2] = checks[i].CheckNumber;
                row[3] = checks[i].CheckTo;
                row[4] = PersianDateHelper.FormatDateForDisplay(checks[i].CheckDate);
                row[5] = Utils.ToNumberString(checks[i].CheckPrice, true);
                rows.Add(row);
            }
            StringBuilder html = new StringBuilder();
            // Two opening fragments are appended before any header cell. The matching closing
            // fragment is the last append before returning.
            html.Append(Text(~-673457799 ^ 673332184));
            html.Append(Text(991211718 >> 6 ^ 15525111));
            // Header cells are chosen by comparing each header's text with lookup entries, not by
            // position. A header that equals none of the six compared entries produces no cell at
            // all. The currency header matches only if the same lookups and CurrencyLabel.Currency
            // produce identical text in both places.
            foreach (string header in headers) {
                if (header == Text(unchecked(-464329321 + 1110244882) ^ 645913597)) {
                    html.Append(Text(227547877 >> 5 ^ 6987043) + Digits(header) + Text(28499137 ^ -1565596380 ^ -1558410003));
                } else if (header == Text(1442047641 ^ 1442184117)) {
                    html.Append(Text(1243677558 ^ 1244077698) + Digits(header) + Text(1926490467 ^ 1926454379));
                } else if (header == Text(421746434 ^ 421874232)) {
                    html.Append(Text(1875642110 >> 1 ^ 937434763) + Digits(header) + Text(1926490467 ^ 1926454379));
                } else if (header == Text(unchecked(-(1725192970)) ^ -1725056584)) {
                    html.Append(Text(~1736524703 ^ -1736924780) + Digits(header) + Text(unchecked(-(-1107389721)) ^ 1107417105));
                } else if (header == Text(889421835 ^ 889423035)) {
                    html.Append(Text(-1837293849 ^ 809648812 ^ -1573305441) + Digits(header) + Text(561009114 ^ 561046738));
                } else if (header == Text(324725232 ^ -1191572174 ^ -1415558552) + CurrencyLabel.Currency + Text(-1199303703 ^ -1199299467)) {
                    html.Append(Text(-671886171 ^ -671757999) + Digits(header) + Text(unchecked(-(-994077217)) ^ 994107177));
                }
            }
            // This fragment separates the header row from the data rows.
            html.Append(Text(unchecked(-884483533 + -407305430) ^ -1291818223));
            // Each data row is opened and closed by its own fragments. Between them, one cell per
            // column is chosen by comparing headers[column] with a separate set of lookup entries,
            // so the header loop and this loop each carry their own comparisons.
            for (int r = 0; r < rows.Count; r++) {
                html.Append(Text(561009114 ^ 561047534));
                // Every row was sized to headers.Count, so using rows[0].Length as the column
                // count covers each row's cells.
                for (int column = 0; column < rows[0].Length; column++) {
                    string header = headers[column];
                    // The value is digit-localized before it is wrapped, so the sequence number,
                    // ids, dates and prices all pass through Digits.
                    string value = rows[r][column];
                    if (header == Text(-1170450040 ^ -1170447908)) {
                        html.Append(Text(-442908773 ^ -442523025) + Digits(value) + Text(1146942448 ^ 1146898168));
                    } else if (header == Text(-1078188147 ^ -1078314335)) {
                        html.Append(Text(-664621423 ^ -664489115) + Digits(value) + Text(-1761139742 ^ -1761110294));
                    } else if (header == Text(1575019971 ^ 510898963 ^ 1133857770)) {
                        html.Append(Text(1642814435 ^ 1642939927) + Digits(value) + Text(~-2065560286 ^ 2065516501));
                    } else if (header == Text(~-2065560286 ^ 2065428371)) {
                        html.Append(Text(1146942448 ^ 1146809860) + Digits(value) + Text(-671886171 ^ -671915603));
                    } else if (header == Text(244919069 ^ 244920237)) {
                        html.Append(Text(-2012406903 ^ -2012543363) + Digits(value) + Text(unchecked(-728225929 + -839235714) ^ -1567433731));
                    } else if (header == Text(-1837293849 ^ 809648812 ^ -1572867359) + CurrencyLabel.Currency + Text(1038698295 ^ 1038708907)) {
                        html.Append(Text(-729601527 ^ -729466883) + Digits(value) + Text(-864603854 ^ 1087625873 ^ -1935384917));
                    }
                }
                html.Append(Text(unchecked(-(1149881379)) ^ -1149860463));
            }
            // Closing fragment for the whole table, appended once after the last row.
            html.Append(Text(unchecked(-(-1107389721)) ^ 1107417983));
            return html.ToString();
        }

        /// <summary>
        /// Produces one running line of text that lists each cheque, instead of a table. Like
        /// BuildCheckTable, it maps kind to a category and returns an empty string when
        /// Check.CheckFill finds nothing.
        /// </summary>
        public static string BuildCheckSummary(int id, int kind) {
            string summary = "";
            string checkKind = "";
            // Same shape of mapping as BuildCheckTable, drawing on its own lookup entries. Kinds
            // other than 4, 5, 17 and 18 leave the category empty.
            if (kind == 4) {
                checkKind = Text(unchecked(-464329321 + 1110244882) ^ 645824939);
            } else if (kind == 5) {
                checkKind = Text(-328072437 ^ -327982435);
            } else if (kind == 17) {
                checkKind = Text(-1420702437 << 6 ^ -730716764);
            } else if (kind == 18) {
                checkKind = Text(~1660557078 ^ -1660646597);
            }
            List<Check> checks = Check.CheckFill(checkKind, id);
            // Returning here matters: the Substring call below needs at least two characters in
            // summary, which only a non-empty cheque list provides.
            if (checks.Count == 0) {
                return "";
            }
            for (int i = 0; i < checks.Count; i++) {
                // Each cheque appends a fixed sequence: a lead fragment, CheckNumber, a separator,
                // the formatted date, a separator, the formatted price, a separator,
                // CurrencyLabel.Currency and a trailing fragment. Cheques appear in the order
                // Check.CheckFill returned them.
                summary = summary + Text(-1366920404 ^ -1367315142) + checks[i].CheckNumber + Text(unchecked(-(634888021)) ^ -634487161) + PersianDateHelper.FormatDateForDisplay(checks[i].CheckDate) + Text(573681882 << 4 ^ 589108126) + Utils.ToNumberString(checks[i].CheckPrice, true) + Text(-1834888706 ^ -1834878556) + CurrencyLabel.Currency + Text(348852848 ^ 348852706);
            }
            // Removes the last two characters of what the final iteration appended, then puts a
            // lead-in lookup in front of the whole list. For two cheques the result is the
            // lead-in, the first cheque's full sequence, and the second cheque's sequence with its
            // final two characters dropped.
            summary = Text(227547877 >> 5 ^ 7091609) + summary.Substring(0, summary.Length - 2);
            return summary;
        }

        /// <summary>
        /// Builds the payment section for record id. It lists the payments of financeKind, collects
        /// the cheques of checkKind behind qualifying payments, then appends the remaining balance
        /// and, for one financeKind, the overall balance. primaryFonts selects display fonts 0 to 4
        /// when true and 5 to 9 when false. title is inserted into captions and two headers.
        /// previousBalance is used only in the overall line.
        /// </summary>
        public static string BuildFinanceReport(int id, string financeKind, string checkKind, string title, bool primaryFonts, double invoiceTotal, double previousBalance) {
            // Settings are read once here for FactorFinance and FactorFinanceDebtor. The
            // overall-balance test further down reads Utils.DisplayData again for PreDebtor.
            DisplayInfo display = Utils.DisplayData;
            Font[] fonts = SelectFonts(display, primaryFonts ? 0 : 5);
            List<Finance> finances = Finance.FinanceFill(financeKind, id);
            List<Check> checks = new List<Check>();
            // paid accumulates every payment price and feeds the total line, the balance and the
            // overall balance. With no payments it stays 0, so the overall line then reflects
            // invoiceTotal plus previousBalance alone.
            double paid = 0d;
            StringBuilder html = new StringBuilder();
            // Without payments, all table and balance output is skipped. Only the overall-balance
            // block after this if can still add text.
            if (finances.Count > 0) {
                // Five headers are added; the second and third have title appended, and the fifth
                // wraps CurrencyLabel.Currency. Each row fills the same five positions in the same
                // order.
                List<string> headers = new List<string>();
                List<string[]> rows = new List<string[]>();
                headers.Add(Text(1728190951 ^ 1728192947));
                headers.Add(Text(1585647607 ^ 1585779129) + title);
                headers.Add(Text(~-673457799 ^ 673331422) + title);
                headers.Add(Text(-2028777786 >> 6 ^ -31700597));
                headers.Add(Text(1243677558 ^ 1243721180) + CurrencyLabel.Currency + Text(2119356491 ^ 2119362519));
                for (int i = 0; i < finances.Count; i++) {
                    string[] row = new string[headers.Count];
                    row[0] = (i + 1).ToString();
                    row[1] = finances[i].FinanceID.ToString();
                    // The stored type code is turned into display text by Finance.GetFinanceType
                    // for the row. The raw FinanceType is still used for the cheque comparison
                    // below.
                    row[2] = Finance.GetFinanceType(finances[i].FinanceType);
                    row[3] = PersianDateHelper.FormatDateForDisplay(finances[i].FinanceDate);
                    row[4] = Utils.ToNumberString(finances[i].FinancePrice, true);
                    rows.Add(row);
                    // Every payment counts toward paid, whatever its type. For example, payments
                    // of 300 and 700 give paid = 1000.
                    paid += finances[i].FinancePrice;
                    // Cheques are loaded only for payments whose raw FinanceType equals this
                    // lookup entry. For those, Check.CheckFill is asked for cheques of checkKind
                    // under the payment's FinanceID.
                    if (finances[i].FinanceType == Text(1818851914 >> 1 ^ 909418825)) {
                        List<Check> financeChecks = Check.CheckFill(checkKind, finances[i].FinanceID);
                        // Each loaded cheque's CheckTag is overwritten with its payment id. The
                        // combined cheque table prints that tag, linking each cheque to its
                        // payment row. The Check objects are changed in place.
                        foreach (Check check in financeChecks) {
                            check.CheckTag = finances[i].FinanceID;
                        }
                        // Cheques from all qualifying payments go into one list in payment order,
                        // which feeds a single cheque table later.
                        checks.AddRange(financeChecks);
                    }
                }
                // The payment table, its total and the cheque table are written only when
                // FactorFinance equals 2. The loop above runs regardless, so paid and the balances
                // below are computed either way.
                if (display.FactorFinance == 2) {
                    // With more than one payment, a full table is written: a caption built from
                    // title, a header row in font 3, one row per payment in font 4, then a total
                    // row showing paid.
                    if (finances.Count > 1) {
                        html.Append(Text(65346761 >> 1 ^ 32804864) + Cell(fonts[3], title + Text(244919069 ^ 245314997)) + Text(1875642110 >> 1 ^ 937866595));
                        html.Append(Text(-607325066 ^ -607370686));
                        // Header cells here are emitted by fixed position 0 to 4, unlike
                        // BuildCheckTable's matching by text. Reordering the headers.Add calls
                        // therefore reorders the printed columns.
                        html.Append(Text(-328072437 ^ -327935211) + Cell(fonts[3], headers[0]) + Text(334087815 << 3 ^ -1622245072));
                        html.Append(Text(unchecked(686290097 + 1045331550) ^ 1731227069) + Cell(fonts[3], headers[1]) + Text(1038698295 ^ 1038742079));
                        html.Append(Text(unchecked(555039978 + 1117945169) ^ 1672586455) + Cell(fonts[3], headers[2]) + Text(-1489958871 ^ -1489912543));
                        html.Append(Text(unchecked(1992409283 + 810777029) ^ -1491917394) + Cell(fonts[3], headers[3]) + Text(unchecked(-1348755488 + 1192421019) ^ -156355725));
                        html.Append(Text(1926490467 ^ 1926623613) + Cell(fonts[3], headers[4]) + Text(-1366920404 ^ -1366899164));
                        html.Append(Text(-442758292 << 4 ^ 1505755276));
                        // Data cells are also taken by position, each value digit-localized and
                        // wrapped in font 4, between per-cell fragments.
                        for (int r = 0; r < rows.Count; r++) {
                            html.Append(Text(unchecked(-(-994077217)) ^ 994106389));
                            html.Append(Text(unchecked(347806221 + -1436245487) ^ -1088839190) + Cell(fonts[4], rows[r][0]) + Text(-1366920404 ^ -1366899164));
                            html.Append(Text(-826427665 ^ -826562161) + Cell(fonts[4], rows[r][1]) + Text(-1455774207 ^ -1455811831));
                            html.Append(Text(-1116577348 ^ -1116439002) + Cell(fonts[4], rows[r][2]) + Text(227547877 >> 5 ^ 7091679));
                            html.Append(Text(742088190 ^ 742212138) + Cell(fonts[4], rows[r][3]) + Text(1146942448 ^ 1146898168));
                            html.Append(Text(244919069 ^ 245315305) + Cell(fonts[4], rows[r][4]) + Text(1642814435 ^ 1642852075));
                            html.Append(Text(unchecked(1575336451 - -1123671648) ^ -1595986385));
                        }
                        // Total row: the caption joins lookups, title and CurrencyLabel.Currency
                        // in font 3, and the value is paid in font 3. Payments of 300 and 700
                        // print 1000.
                        html.Append(Text(-1199303703 ^ -1199426585) + ReceiptBuilder.WrapWithFont(fonts[3], Text(-2012406903 ^ -2012529701) + title + Text(2083407048 ^ 2083021984) + CurrencyLabel.Currency + Text(unchecked(-(1326812496)) ^ -1326824148)) + Text(~1950041113 ^ -1950180450) + Cell(fonts[3], Utils.ToNumberString(paid, true)) + Text(-247109128 ^ -247078940));
                    } else if (finances.Count == 1) {
                        html.Append(Text(730095703 ^ 729956441) + ReceiptBuilder.WrapWithFont(fonts[3], Text(-581114260 << 3 ^ -354348092) + title + Text(unchecked(686290097 + 1045331550) ^ 1731220413) + Digits(rows[0][3]) + Text(421746434 ^ 421748894)) + Text(unchecked(686290097 + 1045331550) ^ 1731220343) + Cell(fonts[3], Utils.ToNumberString(paid, true)) + Text(-1116577348 ^ -1116547168));
                    }
                    // The cheque table is appended after either the table or the single line. It
                    // contributes an empty string when no qualifying payment yielded cheques.
                    html.Append(BuildFinanceCheckTable(title, fonts, checks));
                }
                // The balance line depends only on FactorFinanceDebtor and can appear even when
                // FactorFinance hides the payment table.
                if (display.FactorFinanceDebtor == 2) {
                    // balance = invoiceTotal - paid. For invoiceTotal 1000 and paid 1200 it is
                    // -200, which takes the negative branch, is flipped to 200 and is printed with
                    // that branch's label. A balance of exactly 0 sets no label, so no line is
                    // written.
                    double balance = invoiceTotal - paid;
                    string balanceLabel = "";
                    if (balance > 0d) {
                        // Within each sign, the label depends on whether financeKind equals either
                        // of two lookup entries. That gives four possible captions, each wrapping
                        // CurrencyLabel.Currency between two lookups.
                        if (financeKind == Text(unchecked(-464329321 + 1110244882) ^ 645840005) || financeKind == Text(1146942448 ^ 1146983310)) {
                            balanceLabel = Text(561009114 ^ 561410314) + CurrencyLabel.Currency + Text(unchecked(686290097 + 1045331550) ^ 1731609747);
                        } else {
                            balanceLabel = Text(unchecked(-(1326812496)) ^ -1326689714) + CurrencyLabel.Currency + Text(unchecked(-(-1107389721)) ^ 1107384965);
                        }
                    } else if (balance < 0d) {
                        // After flipping, the printed amount is positive, and the direction of the
                        // balance shows only through which label is chosen.
                        balance *= -1d;
                        if (financeKind == Text(~-2065560286 ^ 2065477105) || financeKind == Text(-1255741211 ^ -1255700325)) {
                            balanceLabel = Text(~1660557078 ^ -1660696553) + CurrencyLabel.Currency + Text(unchecked(-(1332624635)) ^ -1332611943);
                        } else {
                            balanceLabel = Text(unchecked(-728225929 + -839235714) ^ -1567338971) + CurrencyLabel.Currency + Text(-442908773 ^ -442923001);
                        }
                    }
                    if (balanceLabel != "") {
                        // Balance line: label in font 3, then the amount formatted by
                        // ToNumberString, digit-localized and wrapped in font 3.
                        html.Append(Text(unchecked(-(1326812496)) ^ -1326689602) + ReceiptBuilder.WrapWithFont(fonts[3], balanceLabel) + Text(-2056243023 ^ -2055857975) + Cell(fonts[3], Utils.ToNumberString(balance, true)) + Text(351298583 << 5 ^ -1643367172));
                    }
                }
            }
            // The overall balance is written only for one financeKind (matched against a lookup
            // entry) and only when PreDebtor equals 2. It sits outside the payment check, so it is
            // also written when there are no payments.
            if (financeKind == Text(-761878056 >> 2 ^ -190515878) && Utils.DisplayData.PreDebtor == 2) {
                // overall = invoiceTotal - paid + previousBalance. For example, 500 - 0 + (-800) =
                // -300, which is flipped and printed as 300 with the second label.
                double overall = invoiceTotal - paid + previousBalance;
                string overallLabel = "";
                // The sign test truncates to long first, so any value strictly between -1 and 1,
                // such as 0.6 or -0.4, yields no label and no line. The amount then passed to
                // ToNumberString is the untruncated value.
                if ((long)overall > 0L) {
                    overallLabel = Text(2083407048 ^ 2083022328) + CurrencyLabel.Currency + Text(unchecked(-(1332624635)) ^ -1332611943);
                } else if ((long)overall < 0L) {
                    overall *= -1d;
                    overallLabel = Text(unchecked(-(1149881379)) ^ -1150283073) + CurrencyLabel.Currency + Text(380356943 ^ 380370643);
                }
                if (overallLabel != "") {
                    html.Append(Text(991211718 >> 6 ^ 15364813) + ReceiptBuilder.WrapWithFont(fonts[3], overallLabel) + Text(-729601527 ^ -729478543) + Cell(fonts[3], Utils.ToNumberString(overall, true)) + Text(-700508925 << 3 ^ -1309139452));
                }
            }
            return html.ToString();
        }

        /// <summary>
        /// Follows the same steps as BuildCheckTable: pick a category from kind, load cheques for
        /// id, fill six-column rows, then emit header and data cells by matching header text. The
        /// lookup entries supplying the category, headers and fragments are its own. Returns an
        /// empty string when no cheques are found.
        /// </summary>
        public static string BuildCheckTableDetailed(int id, int kind) {
            string checkKind = "";
            // Kinds 4, 5, 17 and 18 each select a lookup entry. Other kinds pass an empty category
            // to Check.CheckFill.
            if (kind == 4) {
                checkKind = Text(~-1491170171 ^ 1491079544);
            } else if (kind == 5) {
                checkKind = Text(-826427665 ^ -826484871);
            } else if (kind == 17) {
                checkKind = Text(unchecked(1575336451 - -1123671648) ^ -1595999481);
            } else if (kind == 18) {
                checkKind = Text(-1489958871 ^ -1489998853);
            }
            List<Check> checks = Check.CheckFill(checkKind, id);
            if (checks.Count == 0) {
                return "";
            }
            // Headers and rows stay index-aligned: row[i] is the value for headers[i], which the
            // column loop below depends on.
            List<string> headers = new List<string>();
            List<string[]> rows = new List<string[]>();
            headers.Add(Text(1926490467 ^ 1926613235));
            headers.Add(Text(991211718 >> 6 ^ 15364953));
            headers.Add(Text(1488330827 ^ -2052301730 ^ -585343577));
            headers.Add(Text(-1432625342 ^ -1432486260));
            headers.Add(Text(-664621423 ^ -664498319));
            headers.Add(Text(unchecked(1418345285 + -1906453591) ^ -487706878) + CurrencyLabel.Currency + Text(unchecked(-563132768 - 1605609968) ^ 2126228268));
            // Row layout: a 1-based sequence, CheckID, CheckNumber, CheckTo, the formatted
            // CheckDate and the formatted CheckPrice.
            for (int i = 0; i < checks.Count; i++) {
                string[] row = new string[headers.Count];
                row[0] = (i + 1).ToString();
                row[1] = checks[i].CheckID.ToString();
                row[2] = checks[i].CheckNumber;
                row[3] = checks[i].CheckTo;
                row[4] = PersianDateHelper.FormatDateForDisplay(checks[i].CheckDate);
                row[5] = Utils.ToNumberString(checks[i].CheckPrice, true);
                rows.Add(row);
            }
            StringBuilder html = new StringBuilder();
            html.Append(Text(1575019971 ^ 510898963 ^ 1133857678));
            html.Append(Text(-1896047627 >> 3 ^ -237034166));
            // Each header is matched by text against six lookup entries. Unmatched headers add
            // nothing, so changing a header entry without changing its comparison drops that
            // header cell.
            foreach (string header in headers) {
                if (header == Text(334087815 << 3 ^ -1622665816)) {
                    html.Append(Text(1875642110 >> 1 ^ 937434763) + Digits(header) + Text(unchecked(-(-1107389721)) ^ 1107417105));
                } else if (header == Text(~595789524 ^ -595928911)) {
                    html.Append(Text(889421835 ^ 889560575) + Digits(header) + Text(unchecked(-(-1878420041)) ^ 1878449985));
                } else if (header == Text(-1896047627 >> 3 ^ -237391156)) {
                    html.Append(Text(-466206838 ^ -466607490) + Digits(header) + Text(-607325066 ^ -607370882));
                } else if (header == Text(1575019971 ^ 510898963 ^ 1133868830)) {
                    html.Append(Text(-466206838 ^ -466607490) + Digits(header) + Text(~1660557078 ^ -1660592671));
                } else if (header == Text(348852848 ^ 348992400)) {
                    html.Append(Text(421746434 ^ 421874422) + Digits(header) + Text(unchecked(-(-994077217)) ^ 994107177));
                } else if (header == Text(-1457249936 ^ -1457389412) + CurrencyLabel.Currency + Text(-812114351 << 6 ^ -435706916)) {
                    html.Append(Text(-1125710762 ^ -1126098526) + Digits(header) + Text(-729601527 ^ -729571583));
                }
            }
            html.Append(Text(~1937898827 ^ -1937853192));
            // The early return guarantees at least one row, so rows[0].Length, which equals
            // headers.Count, gives the column count for every row.
            for (int r = 0; r < rows.Count; r++) {
                html.Append(Text(-1255741211 ^ -1255776559));
                // Cell fragments are chosen by comparing headers[column] with this loop's own
                // lookup entries. A column whose header matches none of them is left out of that
                // row.
                for (int column = 0; column < rows[0].Length; column++) {
                    string header = headers[column];
                    string value = rows[r][column];
                    if (header == Text(-533453086 ^ -533592206)) {
                        html.Append(Text(-328072437 ^ -327934209) + Digits(value) + Text(2119356491 ^ 2119329091));
                    } else if (header == Text(324725232 ^ -1191572174 ^ -1415133864)) {
                        html.Append(Text(-118033059 ^ -118429527) + Digits(value) + Text(-2056243023 ^ -2056221255));
                    } else if (header == Text(-328072437 ^ -327933255)) {
                        html.Append(Text(-700508925 << 3 ^ -1308707348) + Digits(value) + Text(1585647607 ^ 1585691391));
                    } else if (header == Text(unchecked(-(634888021)) ^ -634502811)) {
                        html.Append(Text(9031849 ^ 9424221) + Digits(value) + Text(387309567 << 6 ^ -982037816));
                    } else if (header == Text(-1199303703 ^ -1199427063)) {
                        html.Append(Text(1243677558 ^ 1244077698) + Digits(value) + Text(-761878056 >> 2 ^ -190505090));
                    } else if (header == Text(-1199303703 ^ -1199427067) + CurrencyLabel.Currency + Text(-1246767378 << 1 ^ 1801427520)) {
                        html.Append(Text(-533453086 ^ -533578986) + Digits(value) + Text(~1736524703 ^ -1736570520));
                    }
                }
                html.Append(Text(-1455774207 ^ -1455812531));
            }
            // Closing fragment for the table, appended after the last row.
            html.Append(Text(~-426912845 ^ 426940970));
            return html.ToString();
        }

        /// <summary>
        /// Follows the same path as BuildFinanceReport, with three differences. Payment type text
        /// comes from Finance.GetFinanceTypeEn. The caption and two headers are built from
        /// checkKind instead of title. The total caption is totalCaption, chosen from checkKind.
        /// Font selection by primaryFonts, the FactorFinance, FactorFinanceDebtor and PreDebtor
        /// settings, and the balance arithmetic work as in BuildFinanceReport.
        /// </summary>
        public static string BuildFinanceReportEnglish(int id, string financeKind, string checkKind, string title, bool primaryFonts, double invoiceTotal, double previousBalance) {
            string totalCaption = Text(1488330827 ^ -2052301730 ^ -585343509);
            // checkKind serves both as the category handed to Check.CheckFill and as display text.
            // Its value therefore decides which cheques load and which total caption is used: one
            // lookup entry switches totalCaption to a second entry, and anything else keeps the
            // default.
            if (checkKind == Text(1038698295 ^ 1038624417)) {
                totalCaption = Text(~-673457799 ^ 673318036);
            }
            DisplayInfo display = Utils.DisplayData;
            // True selects display fonts 0 to 4, false selects 5 to 9. Only indexes 3 and 4 of the
            // copy are read.
            Font[] fonts = SelectFonts(display, primaryFonts ? 0 : 5);
            List<Finance> finances = Finance.FinanceFill(financeKind, id);
            List<Check> checks = new List<Check>();
            // paid starts at 0 and sums every payment price. With no payments, the overall line
            // reduces to invoiceTotal + previousBalance.
            double paid = 0d;
            StringBuilder html = new StringBuilder();
            if (finances.Count > 0) {
                List<string> headers = new List<string>();
                List<string[]> rows = new List<string[]>();
                headers.Add(Text(691132387 ^ 691533427));
                // The second and third headers start with checkKind itself rather than title, so
                // the category text appears in the column headings.
                headers.Add(checkKind + Text(unchecked(41454543 + -1413993817) ^ -1372154776));
                headers.Add(checkKind + Text(-2056243023 ^ -2055857507));
                headers.Add(Text(unchecked(-1348755488 + 1192421019) ^ -156719205));
                headers.Add(Text(1334450061 ^ 1334589025) + CurrencyLabel.Currency + Text(1883453594 ^ 1883442950));
                for (int i = 0; i < finances.Count; i++) {
                    string[] row = new string[headers.Count];
                    row[0] = (i + 1).ToString();
                    row[1] = finances[i].FinanceID.ToString();
                    // GetFinanceTypeEn supplies the row's display text. The comparison below still
                    // uses the raw FinanceType.
                    row[2] = Finance.GetFinanceTypeEn(finances[i].FinanceType);
                    row[3] = PersianDateHelper.FormatDateForDisplay(finances[i].FinanceDate);
                    row[4] = Utils.ToNumberString(finances[i].FinancePrice, true);
                    rows.Add(row);
                    // All payments add to paid regardless of type. For example, prices 400, 100
                    // and 500 give 1000.
                    paid += finances[i].FinancePrice;
                    // Only payments whose raw type equals this lookup entry have their cheques
                    // loaded and tagged with the payment id.
                    if (finances[i].FinanceType == Text(-1627274707 << 2 ^ 2080838872)) {
                        List<Check> financeChecks = Check.CheckFill(checkKind, finances[i].FinanceID);
                        foreach (Check check in financeChecks) {
                            // The tag is written into each Check object itself, so the English
                            // cheque table can print the owning payment id in its third column.
                            check.CheckTag = finances[i].FinanceID;
                        }
                        checks.AddRange(financeChecks);
                    }
                }
                // Payment output, including the cheque table, requires FactorFinance == 2. The
                // balance lines below are governed separately by FactorFinanceDebtor.
                if (display.FactorFinance == 2) {
                    if (finances.Count > 1) {
                        // The table caption is checkKind plus nothing else, digit-localized and
                        // wrapped in font 3 through Cell.
                        html.Append(Text(-812114351 << 6 ^ -436106716) + Cell(fonts[3], checkKind) + Text(-1125710762 ^ -1125666230));
                        html.Append(Text(-1455774207 ^ -1455812555));
                        // Header cells are written by position 0 to 4, matching the order of the
                        // headers.Add calls above.
                        html.Append(Text(-607325066 ^ -607458200) + Cell(fonts[3], headers[0]) + Text(~-1844887625 ^ 1844868416));
                        html.Append(Text(2083407048 ^ 2083019386) + Cell(fonts[3], headers[1]) + Text(-1834888706 ^ -1834916618));
                        html.Append(Text(1334450061 ^ 1334577505) + Cell(fonts[3], headers[2]) + Text(-1761139742 ^ -1761110294));
                        html.Append(Text(-1078188147 ^ -1078314837) + Cell(fonts[3], headers[3]) + Text(-1834888706 ^ -1834916618));
                        html.Append(Text(-533453086 ^ -533577988) + Cell(fonts[3], headers[4]) + Text(unchecked(-(634888021)) ^ -634858077));
                        html.Append(Text(-1170450040 ^ -1170411580));
                        for (int r = 0; r < rows.Count; r++) {
                            html.Append(Text(-1455774207 ^ -1455812555));
                            html.Append(Text(~-634742482 ^ 634616613) + Cell(fonts[4], rows[r][0]) + Text(-1078188147 ^ -1078160763));
                            html.Append(Text(1585647607 ^ 1585778839) + Cell(fonts[4], rows[r][1]) + Text(-1627274707 << 2 ^ 2080882108));
                            html.Append(Text(unchecked(-728225929 + -839235714) ^ -1567329937) + Cell(fonts[4], rows[r][2]) + Text(1642814435 ^ 1642852075));
                            html.Append(Text(351298583 << 5 ^ -1643471564) + Cell(fonts[4], rows[r][3]) + Text(-1731314867 << 2 ^ 1664636988));
                            html.Append(Text(351298583 << 5 ^ -1643471084) + Cell(fonts[4], rows[r][4]) + Text(573681882 << 4 ^ 589019304));
                            html.Append(Text(334087815 << 3 ^ -1622244748));
                        }
                        // Total row for several payments: totalCaption and CurrencyLabel.Currency
                        // form the font-3 label, and paid is the value.
                        html.Append(Text(1146942448 ^ 1146803198) + ReceiptBuilder.WrapWithFont(fonts[3], Text(-1731314867 << 2 ^ 1665060622) + totalCaption + Text(2083407048 ^ 2083418542) + CurrencyLabel.Currency + Text(-575178223 ^ -575189619)) + Text(357530169 ^ 357128769) + Cell(fonts[3], Utils.ToNumberString(paid, true)) + Text(unchecked(-(-1107389721)) ^ 1107417861));
                    } else if (finances.Count == 1) {
                        // Single-payment line: totalCaption plus the digit-localized date of the
                        // only row, followed by paid, which equals that payment's price.
                        html.Append(Text(-603101847 ^ -1603503916 ^ 2087140787) + ReceiptBuilder.WrapWithFont(fonts[3], Text(unchecked(-464329321 + 1110244882) ^ 645513727) + totalCaption + Text(unchecked(1418345285 + -1906453591) ^ -487707512) + Digits(rows[0][3]) + Text(28499137 ^ -1565596380 ^ -1558442375)) + Text(712108258 ^ 712493210) + Cell(fonts[3], Utils.ToNumberString(paid, true)) + Text(-1489958871 ^ -1489912267));
                    }
                    // checkKind is passed as the cheque table's caption text. The cheques come
                    // from every qualifying payment, in payment order.
                    html.Append(BuildFinanceCheckTableEnglish(title, fonts, checks, checkKind));
                }
                if (display.FactorFinanceDebtor == 2) {
                    // Same rule as BuildFinanceReport: positive balances get one of two labels
                    // chosen by financeKind, negative ones are flipped and get one of two others,
                    // and zero writes nothing. For example, 800 - 500 = 300 takes the positive
                    // branch.
                    double balance = invoiceTotal - paid;
                    string balanceLabel = "";
                    if (balance > 0d) {
                        if (financeKind == Text(889421835 ^ 889380647) || financeKind == Text(~1937898827 ^ -1937808694)) {
                            balanceLabel = Text(1365481352 ^ 1365620210) + CurrencyLabel.Currency + Text(-1532040164 ^ -1532044416);
                        } else {
                            balanceLabel = Text(-1731314867 << 2 ^ 1665060764) + CurrencyLabel.Currency + Text(1814884123 ^ 1814878343);
                        }
                    } else if (balance < 0d) {
                        balance *= -1d;
                        if (financeKind == Text(unchecked(1575336451 - -1123671648) ^ -1596012721) || financeKind == Text(unchecked(722281374 + 97391484) ^ 819615588)) {
                            balanceLabel = Text(-664621423 ^ -664499143) + CurrencyLabel.Currency + Text(1999451688 ^ -1784735234 ^ -491644854);
                        } else {
                            balanceLabel = Text(-1455774207 ^ -1455651717) + CurrencyLabel.Currency + Text(-1627274707 << 2 ^ 2080849704);
                        }
                    }
                    if (balanceLabel != "") {
                        html.Append(Text(387309567 << 6 ^ -982392882) + ReceiptBuilder.WrapWithFont(fonts[3], balanceLabel) + Text(742088190 ^ 742227334) + Cell(fonts[3], Utils.ToNumberString(balance, true)) + Text(-761878056 >> 2 ^ -190505878));
                    }
                }
            }
            // Written only when financeKind matches a lookup entry and PreDebtor equals 2, even
            // with no payments. For example, invoiceTotal 200 and previousBalance 150 with no
            // payments give 350.
            if (financeKind == Text(-1125710762 ^ -1125753990) && Utils.DisplayData.PreDebtor == 2) {
                double overall = invoiceTotal - paid + previousBalance;
                string overallLabel = "";
                // Truncating to long means an overall of 0.9 is treated as zero and no line is
                // written, while 1.2 gets the positive label with 1.2 passed to ToNumberString.
                if ((long)overall > 0L) {
                    overallLabel = Text(1442047641 ^ 1442169921) + CurrencyLabel.Currency + Text(unchecked(722281374 + 97391484) ^ 819658886);
                } else if ((long)overall < 0L) {
                    overall *= -1d;
                    overallLabel = Text(1073497069 ^ 1073373411) + CurrencyLabel.Currency + Text(297763347 ^ 297776527);
                }
                if (overallLabel != "") {
                    html.Append(Text(-671886171 ^ -671746901) + ReceiptBuilder.WrapWithFont(fonts[3], overallLabel) + Text(1348571757 ^ 1348973077) + Cell(fonts[3], Utils.ToNumberString(overall, true)) + Text(unchecked(-563132768 - 1605609968) ^ 2126195372));
                }
            }
            return html.ToString();
        }

        /// <summary>
        /// Builds a payment section like BuildFinanceReport, but with a fixed font set and no
        /// primaryFonts choice. Only the third header has title appended. The gathered cheques are
        /// rendered by BuildSectionCheckTable. Returns an empty string only when there are no
        /// payments and the overall block adds nothing.
        /// </summary>
        public static string BuildFinanceSection(int id, string financeKind, string checkKind, string title, double invoiceTotal, double previousBalance) {
            DisplayInfo display = Utils.DisplayData;
            // Always takes display fonts 10 to 14, so display.Fonts must hold at least 15 entries.
            Font[] fonts = SelectFonts(display, 10);
            List<Finance> finances = Finance.FinanceFill(financeKind, id);
            List<Check> checks = new List<Check>();
            double paid = 0d;
            StringBuilder html = new StringBuilder();
            // Payment rows, totals, cheques and the balance are all skipped when FinanceFill
            // returns nothing. The overall block after this if still runs.
            if (finances.Count > 0) {
                List<string> headers = new List<string>();
                List<string[]> rows = new List<string[]>();
                headers.Add(Text(unchecked(-2070808395 + 921730308) ^ -1149086035));
                headers.Add(Text(-2070451564 ^ -2070458256));
                headers.Add(Text(-1761139742 ^ -1761526342) + title);
                headers.Add(Text(1818851914 >> 1 ^ 909425045));
                headers.Add(Text(1348571757 ^ 1348549831) + CurrencyLabel.Currency + Text(-581114260 << 3 ^ -353958660));
                for (int i = 0; i < finances.Count; i++) {
                    string[] row = new string[headers.Count];
                    row[0] = (i + 1).ToString();
                    row[1] = finances[i].FinanceID.ToString();
                    // The row shows the translated type, while the raw FinanceType decides below
                    // whether cheques are loaded.
                    row[2] = Finance.GetFinanceType(finances[i].FinanceType);
                    row[3] = PersianDateHelper.FormatDateForDisplay(finances[i].FinanceDate);
                    row[4] = Utils.ToNumberString(finances[i].FinancePrice, true);
                    rows.Add(row);
                    // paid sums every payment's price. For example, 250 + 250 + 500 gives 1000 for
                    // the total row and for the balance arithmetic.
                    paid += finances[i].FinancePrice;
                    // This method compares against its own lookup entry to decide which payments
                    // carry cheques. Matching payments load cheques of checkKind under their
                    // FinanceID.
                    if (finances[i].FinanceType == Text(-1731314867 << 2 ^ 1664676184)) {
                        List<Check> financeChecks = Check.CheckFill(checkKind, finances[i].FinanceID);
                        foreach (Check check in financeChecks) {
                            // Setting CheckTag to the payment id lets BuildSectionCheckTable print
                            // the owning payment next to each cheque.
                            check.CheckTag = finances[i].FinanceID;
                        }
                        checks.AddRange(financeChecks);
                    }
                }
                // Everything up to and including the cheque table requires FactorFinance == 2.
                // paid has already been summed either way.
                if (display.FactorFinance == 2) {
                    // More than one payment gives a caption, a positional header row in font 3,
                    // one row per payment in font 4, and a total row.
                    if (finances.Count > 1) {
                        html.Append(Text(unchecked(-(1332624635)) ^ -1332223923) + Cell(fonts[3], title + Text(~-426912845 ^ 427045604)) + Text(712108258 ^ 712072958));
                        html.Append(Text(-671886171 ^ -671915375));
                        html.Append(Text(244919069 ^ 245314307) + Cell(fonts[3], headers[0]) + Text(-442908773 ^ -442955117));
                        html.Append(Text(~-634742482 ^ 634615907) + Cell(fonts[3], headers[1]) + Text(-826427665 ^ -826473497));
                        html.Append(Text(unchecked(-464329321 + 1110244882) ^ 645528719) + Cell(fonts[3], headers[2]) + Text(-581114260 << 3 ^ -353925528));
                        html.Append(Text(-1420702437 << 6 ^ -730506778) + Cell(fonts[3], headers[3]) + Text(~1937898827 ^ -1937852484));
                        html.Append(Text(-1761139742 ^ -1761526448) + Cell(fonts[3], headers[4]) + Text(357530169 ^ 357551921));
                        html.Append(Text(unchecked(1575336451 - -1123671648) ^ -1595986385));
                        for (int r = 0; r < rows.Count; r++) {
                            html.Append(Text(-1125710762 ^ -1125666206));
                            html.Append(Text(297763347 ^ 297377767) + Cell(fonts[4], rows[r][0]) + Text(unchecked(-(-1878420041)) ^ 1878449985));
                            html.Append(Text(-1170450040 ^ -1170585880) + Cell(fonts[4], rows[r][1]) + Text(1926490467 ^ 1926454379));
                            html.Append(Text(unchecked(-(1725192970)) ^ -1725056222) + Cell(fonts[4], rows[r][2]) + Text(227547877 >> 5 ^ 7091679));
                            html.Append(Text(unchecked(-563132768 - 1605609968) ^ 2126349156) + Cell(fonts[4], rows[r][3]) + Text(1365481352 ^ 1365451392));
                            html.Append(Text(-581114260 << 3 ^ -354341888) + Cell(fonts[4], rows[r][4]) + Text(-575178223 ^ -575156455));
                            html.Append(Text(~595789524 ^ -595832985));
                        }
                        // Total row: a lookup and title caption with the currency, followed by
                        // paid.
                        html.Append(Text(unchecked(-464329321 + 1110244882) ^ 645513253) + ReceiptBuilder.WrapWithFont(fonts[3], Text(~1736524703 ^ -1736926158) + title + Text(-1837293849 ^ 809648812 ^ -1573290973) + CurrencyLabel.Currency + Text(unchecked(-(1326812496)) ^ -1326824148)) + Text(-1116577348 ^ -1116454286) + Cell(fonts[3], Utils.ToNumberString(paid, true)) + Text(unchecked(-(-1107389721)) ^ 1107417861));
                    } else if (finances.Count == 1) {
                        html.Append(Text(unchecked(41454543 + -1413993817) ^ -1372154374) + ReceiptBuilder.WrapWithFont(fonts[3], Text(-826427665 ^ -826567093) + title + Text(28499137 ^ -1565596380 ^ -1558570611) + Digits(rows[0][3]) + Text(~1950041113 ^ -1950053254)) + Text(unchecked(555039978 + 1117945169) ^ 1672583669) + Cell(fonts[3], Utils.ToNumberString(paid, true)) + Text(-1334629016 ^ -1334600844));
                    }
                    // Appends BuildSectionCheckTable's output after either form, which is empty
                    // when no cheques were gathered.
                    html.Append(BuildSectionCheckTable(title, fonts, checks));
                }
                if (display.FactorFinanceDebtor == 2) {
                    // balance = invoiceTotal - paid. For example, 1000 - 1000 = 0 gives no line,
                    // and 1000 - 400 = 600 uses a positive-branch label chosen by financeKind.
                    double balance = invoiceTotal - paid;
                    string balanceLabel = "";
                    if (balance > 0d) {
                        if (financeKind == Text(889421835 ^ 889380647) || financeKind == Text(-1246767378 << 1 ^ 1801375138)) {
                            balanceLabel = Text(297763347 ^ 297378499) + CurrencyLabel.Currency + Text(227547877 >> 5 ^ 7124811);
                        } else {
                            balanceLabel = Text(~-634742482 ^ 634603055) + CurrencyLabel.Currency + Text(~1736524703 ^ -1736537092);
                        }
                    } else if (balance < 0d) {
                        // The negative branch prints the magnitude. For example, -150 becomes 150,
                        // and the label is the only sign of direction.
                        balance *= -1d;
                        if (financeKind == Text(unchecked(-(1725192970)) ^ -1725236262) || financeKind == Text(-442908773 ^ -442966043)) {
                            balanceLabel = Text(-1731314867 << 2 ^ 1665060298) + CurrencyLabel.Currency + Text(-581114260 << 3 ^ -353958660);
                        } else {
                            balanceLabel = Text(-1455774207 ^ -1455651119) + CurrencyLabel.Currency + Text(~1937898827 ^ -1937885912);
                        }
                    }
                    if (balanceLabel != "") {
                        html.Append(Text(unchecked(722281374 + 97391484) ^ 819795094) + ReceiptBuilder.WrapWithFont(fonts[3], balanceLabel) + Text(1585647607 ^ 1585785913) + Cell(fonts[3], Utils.ToNumberString(balance, true)) + Text(~-426912845 ^ 426941008));
                    }
                }
            }
            // Same overall rule as the other finance builders: it needs a specific financeKind and
            // PreDebtor == 2, and it is evaluated even without payments.
            if (financeKind == Text(-247109128 ^ -247187756) && Utils.DisplayData.PreDebtor == 2) {
                double overall = invoiceTotal - paid + previousBalance;
                string overallLabel = "";
                // The long cast sends fractional results between -1 and 1 to the no-label case, so
                // no overall line is written for them.
                if ((long)overall > 0L) {
                    overallLabel = Text(unchecked(-139598377 - -700042719) ^ 560042630) + CurrencyLabel.Currency + Text(-1455774207 ^ -1455779427);
                } else if ((long)overall < 0L) {
                    overall *= -1d;
                    overallLabel = Text(297763347 ^ 297378673) + CurrencyLabel.Currency + Text(unchecked(491623126 - -305845115) ^ 797462989);
                }
                if (overallLabel != "") {
                    html.Append(Text(1442047641 ^ 1442170133) + ReceiptBuilder.WrapWithFont(fonts[3], overallLabel) + Text(-2070451564 ^ -2070853286) + Cell(fonts[3], Utils.ToNumberString(overall, true)) + Text(-812114351 << 6 ^ -435740068));
                }
            }
            return html.ToString();
        }

        /// <summary>
        /// Renders the cheques gathered by BuildFinanceSection as a seven-column table. The columns
        /// are sequence, CheckID, the CheckTag set to the owning payment id, CheckNumber, CheckTo,
        /// the formatted date and the formatted price. Prices are summed while rows are built. An
        /// empty list returns an empty string before any text is produced.
        /// </summary>
        private static string BuildSectionCheckTable(string title, Font[] fonts, List<Check> checks) {
            if (checks.Count == 0) {
                return "";
            }
            StringBuilder html = new StringBuilder();
            List<string> headers = new List<string>();
            List<string[]> rows = new List<string[]>();
            headers.Add(Text(2083407048 ^ 2083416028));
            headers.Add(Text(unchecked(1575336451 - -1123671648) ^ -1595956601));
            // Only the third header has title appended. The final header wraps
            // CurrencyLabel.Currency between two lookups.
            headers.Add(Text(unchecked(-(-1878420041)) ^ 1878029319) + title);
            headers.Add(Text(-1731314867 << 2 ^ 1665069070));
            headers.Add(Text(unchecked(-(1149881379)) ^ -1150275949));
            headers.Add(Text(1814884123 ^ 1814883243));
            headers.Add(Text(-1246767378 << 1 ^ 1801388918) + CurrencyLabel.Currency + Text(unchecked(-2031213979 - -1845085182) ^ -186134017));
            // sum adds every cheque price in list order, across all qualifying payments.
            double sum = 0d;
            for (int i = 0; i < checks.Count; i++) {
                string[] row = new string[headers.Count];
                row[0] = (i + 1).ToString();
                row[1] = checks[i].CheckID.ToString();
                // CheckTag holds the payment id written by the caller, so two cheques from payment
                // 12 both show 12 here.
                row[2] = checks[i].CheckTag.ToString();
                row[3] = checks[i].CheckNumber;
                row[4] = checks[i].CheckTo;
                row[5] = PersianDateHelper.FormatDateForDisplay(checks[i].CheckDate);
                row[6] = Utils.ToNumberString(checks[i].CheckPrice, true);
                rows.Add(row);
                // For example, cheques of 250 and 750 give sum = 1000, which is printed in the
                // total row below.
                sum += checks[i].CheckPrice;
            }
            // Caption in font 3, made of a lookup, title and a closing lookup, with digits
            // localized by Cell.
            html.Append(Text(294726543 ^ -1062654092 ^ -784455757) + Cell(fonts[3], Text(561009114 ^ 561411528) + title + Text(-328072437 ^ -328072847)) + Text(324725232 ^ -1191572174 ^ -1415556386));
            html.Append(Text(297763347 ^ 297743399));
            // The seven header cells are emitted by position, so headers[0] to headers[6] must
            // stay in the order added above.
            html.Append(Text(-2028777786 >> 6 ^ -31828699) + Cell(fonts[3], headers[0]) + Text(-575178223 ^ -575156455));
            html.Append(Text(2119356491 ^ 2119485525) + Cell(fonts[3], headers[1]) + Text(228443958 ^ 228422206));
            html.Append(Text(-1627274707 << 2 ^ 2080444586) + Cell(fonts[3], headers[2]) + Text(unchecked(491623126 - -305845115) ^ 797496153));
            html.Append(Text(unchecked(534317242 + 240422650) ^ 774605062) + Cell(fonts[3], headers[3]) + Text(324725232 ^ -1191572174 ^ -1415556662));
            html.Append(Text(1984809768 ^ 1984680974) + Cell(fonts[3], headers[4]) + Text(unchecked(-2070808395 + 921730308) ^ -1149058895));
            html.Append(Text(unchecked(-2070808395 + 921730308) ^ -1148949081) + Cell(fonts[3], headers[5]) + Text(unchecked(-(1326812496)) ^ -1326790728));
            html.Append(Text(unchecked(-2031213979 - -1845085182) ^ -186517295) + Cell(fonts[3], headers[6]) + Text(1078350760 ^ 1078388384));
            html.Append(Text(unchecked(-(1725192970)) ^ -1725230406));
            // Each cheque row writes its seven cells in font 4, in the same positional order as
            // the headers.
            for (int r = 0; r < rows.Count; r++) {
                html.Append(Text(1348571757 ^ 1348543577));
                html.Append(Text(1999451688 ^ -1784735234 ^ -491507166) + Cell(fonts[4], rows[r][0]) + Text(unchecked(-(-1107389721)) ^ 1107417105));
                html.Append(Text(2083407048 ^ 2083019068) + Cell(fonts[4], rows[r][1]) + Text(-864603854 ^ 1087625873 ^ -1935384917));
                html.Append(Text(-761878056 >> 2 ^ -190597246) + Cell(fonts[4], rows[r][2]) + Text(691132387 ^ 691102443));
                html.Append(Text(380356943 ^ 380491311) + Cell(fonts[4], rows[r][3]) + Text(545179590 ^ 545157838));
                html.Append(Text(-1837293849 ^ 809648812 ^ -1573305441) + Cell(fonts[4], rows[r][4]) + Text(691132387 ^ 691102443));
                html.Append(Text(unchecked(347806221 + -1436245487) ^ -1088839190) + Cell(fonts[4], rows[r][5]) + Text(~1736524703 ^ -1736570520));
                html.Append(Text(742088190 ^ 742212254) + Cell(fonts[4], rows[r][6]) + Text(387309567 << 6 ^ -982037816));
                html.Append(Text(-2056243023 ^ -2056220931));
            }
            // A total row is added only for two or more cheques. A single cheque's price appears
            // only in its own row.
            if (checks.Count > 1) {
                html.Append(Text(294726543 ^ -1062654092 ^ -784455817) + ReceiptBuilder.WrapWithFont(fonts[3], Text(1038698295 ^ 1039098643) + title + Text(-522773462 ^ -523158462) + CurrencyLabel.Currency + Text(-442908773 ^ -442923001)) + Text(573681882 << 4 ^ 589114990) + Cell(fonts[3], Utils.ToNumberString(sum, true)) + Text(387941899 ^ 387919895));
            }
            return html.ToString();
        }

        /// <summary>
        /// Same sequence as BuildFinanceSection: fonts from index 10, payments loaded and summed,
        /// cheques tagged, and payment table or single line, cheque table and balance lines gated
        /// by the same settings. It draws on its own lookup entries and renders cheques through
        /// BuildSectionCheckTableVariant.
        /// </summary>
        public static string BuildFinanceSectionVariant(int id, string financeKind, string checkKind, string title, double invoiceTotal, double previousBalance) {
            DisplayInfo display = Utils.DisplayData;
            // Uses display fonts 10 to 14, which requires at least 15 entries in display.Fonts.
            Font[] fonts = SelectFonts(display, 10);
            List<Finance> finances = Finance.FinanceFill(financeKind, id);
            List<Check> checks = new List<Check>();
            double paid = 0d;
            StringBuilder html = new StringBuilder();
            if (finances.Count > 0) {
                List<string> headers = new List<string>();
                List<string[]> rows = new List<string[]>();
                headers.Add(Text(-607325066 ^ -607332510));
                headers.Add(Text(1073497069 ^ 1073510665));
                // The third header is the only one carrying title. The fifth wraps
                // CurrencyLabel.Currency.
                headers.Add(Text(-522773462 ^ -523173262) + title);
                headers.Add(Text(unchecked(-139598377 - -700042719) ^ 560445190));
                headers.Add(Text(~-1844887625 ^ 1844866786) + CurrencyLabel.Currency + Text(1984809768 ^ 1984822452));
                for (int i = 0; i < finances.Count; i++) {
                    string[] row = new string[headers.Count];
                    row[0] = (i + 1).ToString();
                    row[1] = finances[i].FinanceID.ToString();
                    row[2] = Finance.GetFinanceType(finances[i].FinanceType);
                    row[3] = PersianDateHelper.FormatDateForDisplay(finances[i].FinanceDate);
                    row[4] = Utils.ToNumberString(finances[i].FinancePrice, true);
                    rows.Add(row);
                    // Every payment adds to paid, whatever its type. For example, 600 + 400 =
                    // 1000.
                    paid += finances[i].FinancePrice;
                    // Only payments whose raw type equals this method's lookup entry have cheques
                    // loaded. Each loaded cheque is tagged with the payment's FinanceID.
                    if (finances[i].FinanceType == Text(573681882 << 4 ^ 588976588)) {
                        List<Check> financeChecks = Check.CheckFill(checkKind, finances[i].FinanceID);
                        foreach (Check check in financeChecks) {
                            check.CheckTag = finances[i].FinanceID;
                        }
                        checks.AddRange(financeChecks);
                    }
                }
                // The table or single line, plus the cheque table, appear only when FactorFinance
                // equals 2.
                if (display.FactorFinance == 2) {
                    // With several payments, a full positional table and a total of paid are
                    // written. With one payment, only a caption holding its date and the amount
                    // are written.
                    if (finances.Count > 1) {
                        html.Append(Text(unchecked(-(-994077217)) ^ 994463263) + Cell(fonts[3], title + Text(387941899 ^ 387553443)) + Text(-1517188674 ^ -1517207646));
                        html.Append(Text(2119356491 ^ 2119329407));
                        html.Append(Text(-1125710762 ^ -1126097848) + Cell(fonts[3], headers[0]) + Text(867187413 ^ 867209181));
                        html.Append(Text(unchecked(-(-1107389721)) ^ 1107784967) + Cell(fonts[3], headers[1]) + Text(unchecked(347806221 + -1436245487) ^ -1088485098));
                        html.Append(Text(1488330827 ^ -2052301730 ^ -585342297) + Cell(fonts[3], headers[2]) + Text(1818851914 >> 1 ^ 909379629));
                        html.Append(Text(-118033059 ^ -118428689) + Cell(fonts[3], headers[3]) + Text(380356943 ^ 380337223));
                        html.Append(Text(991211718 >> 6 ^ 15354993) + Cell(fonts[3], headers[4]) + Text(1249911370 ^ 1249941314));
                        html.Append(Text(351298583 << 5 ^ -1643367252));
                        for (int r = 0; r < rows.Count; r++) {
                            html.Append(Text(1818851914 >> 1 ^ 909380369));
                            html.Append(Text(1818851914 >> 1 ^ 909287633) + Cell(fonts[4], rows[r][0]) + Text(1875642110 >> 1 ^ 937866871));
                            html.Append(Text(1999451688 ^ -1784735234 ^ -491507166) + Cell(fonts[4], rows[r][1]) + Text(1365481352 ^ 1365451392));
                            html.Append(Text(334087815 << 3 ^ -1622660264) + Cell(fonts[4], rows[r][2]) + Text(-2056243023 ^ -2056221255));
                            html.Append(Text(1442047641 ^ 1442183673) + Cell(fonts[4], rows[r][3]) + Text(712108258 ^ 712072682));
                            html.Append(Text(-1455774207 ^ -1455638175) + Cell(fonts[4], rows[r][4]) + Text(-1420702437 << 6 ^ -730598456));
                            html.Append(Text(~1937898827 ^ -1937853192));
                        }
                        html.Append(Text(-794325316 ^ -794711492) + ReceiptBuilder.WrapWithFont(fonts[3], Text(-328072437 ^ -327933095) + title + Text(~-673457799 ^ 673318638) + CurrencyLabel.Currency + Text(1249911370 ^ 1249908182)) + Text(889421835 ^ 889562053) + Cell(fonts[3], Utils.ToNumberString(paid, true)) + Text(-671886171 ^ -671915335));
                    } else if (finances.Count == 1) {
                        html.Append(Text(-522773462 ^ -523159382) + ReceiptBuilder.WrapWithFont(fonts[3], Text(unchecked(1575336451 - -1123671648) ^ -1596344121) + title + Text(-1078188147 ^ -1078327323) + Digits(rows[0][3]) + Text(unchecked(-563132768 - 1605609968) ^ 2126228268)) + Text(-581114260 << 3 ^ -354348882) + Cell(fonts[3], Utils.ToNumberString(paid, true)) + Text(-1334629016 ^ -1334600844));
                    }
                    // The variant cheque table returns an empty string when no cheques were
                    // gathered, so appending it is harmless in that case.
                    html.Append(BuildSectionCheckTableVariant(title, fonts, checks));
                }
                if (display.FactorFinanceDebtor == 2) {
                    // A positive balance, such as 1000 - 700 = 300, takes one of two labels by
                    // financeKind. A negative one is flipped first, and zero adds nothing.
                    double balance = invoiceTotal - paid;
                    string balanceLabel = "";
                    if (balance > 0d) {
                        if (financeKind == Text(1883453594 ^ 1883400118) || financeKind == Text(730095703 ^ 730136617)) {
                            balanceLabel = Text(unchecked(-(1710557888)) ^ -1710434928) + CurrencyLabel.Currency + Text(-1170450040 ^ -1170444780);
                        } else {
                            balanceLabel = Text(730095703 ^ 729956521) + CurrencyLabel.Currency + Text(unchecked(-(1149881379)) ^ -1149893567);
                        }
                    } else if (balance < 0d) {
                        balance *= -1d;
                        if (financeKind == Text(-607325066 ^ -607278246) || financeKind == Text(unchecked(-2070808395 + 921730308) ^ -1149037113)) {
                            balanceLabel = Text(387309567 << 6 ^ -982393026) + CurrencyLabel.Currency + Text(297763347 ^ 297776527);
                        } else {
                            balanceLabel = Text(691132387 ^ 691533619) + CurrencyLabel.Currency + Text(unchecked(1418345285 + -1906453591) ^ -488097422);
                        }
                    }
                    if (balanceLabel != "") {
                        html.Append(Text(~1660557078 ^ -1660695447) + ReceiptBuilder.WrapWithFont(fonts[3], balanceLabel) + Text(unchecked(-2031213979 - -1845085182) ^ -186530387) + Cell(fonts[3], Utils.ToNumberString(balance, true)) + Text(387309567 << 6 ^ -982038052));
                    }
                }
            }
            // Written only for a matching financeKind with PreDebtor == 2, using overall =
            // invoiceTotal - paid + previousBalance. For example, 1000 - 700 + 50 = 350.
            if (financeKind == Text(-1612147698 ^ -1612068062) && Utils.DisplayData.PreDebtor == 2) {
                double overall = invoiceTotal - paid + previousBalance;
                string overallLabel = "";
                // The cast to long means values strictly between -1 and 1 yield no label, so
                // nothing is appended.
                if ((long)overall > 0L) {
                    overallLabel = Text(-764666117 ^ -764788789) + CurrencyLabel.Currency + Text(-328072437 ^ -328059753);
                } else if ((long)overall < 0L) {
                    overall *= -1d;
                    overallLabel = Text(244919069 ^ 245303935) + CurrencyLabel.Currency + Text(351298583 << 5 ^ -1643334276);
                }
                if (overallLabel != "") {
                    html.Append(Text(-190555045 >> 5 ^ -6093214) + ReceiptBuilder.WrapWithFont(fonts[3], overallLabel) + Text(1875642110 >> 1 ^ 937435313) + Cell(fonts[3], Utils.ToNumberString(overall, true)) + Text(1814884123 ^ 1814845703));
                }
            }
            return html.ToString();
        }

        /// <summary>
        /// Renders BuildFinanceSectionVariant's cheques as seven positional columns: sequence,
        /// CheckID, owning payment id from CheckTag, CheckNumber, CheckTo, date and price. It uses
        /// its own lookup entries for text and fragments. It returns an empty string for an empty
        /// list and adds a total row only for two or more cheques.
        /// </summary>
        private static string BuildSectionCheckTableVariant(string title, Font[] fonts, List<Check> checks) {
            if (checks.Count == 0) {
                return "";
            }
            StringBuilder html = new StringBuilder();
            List<string> headers = new List<string>();
            List<string[]> rows = new List<string[]>();
            headers.Add(Text(unchecked(555039978 + 1117945169) ^ 1672976687));
            headers.Add(Text(548073628 ^ 548063864));
            headers.Add(Text(712108258 ^ 712505004) + title);
            headers.Add(Text(unchecked(-(-1878420041)) ^ 1878030195));
            headers.Add(Text(228443958 ^ 228317816));
            headers.Add(Text(unchecked(-(-1107389721)) ^ 1107388841));
            headers.Add(Text(1984809768 ^ 1984783746) + CurrencyLabel.Currency + Text(294726543 ^ -1062654092 ^ -784845977));
            // sum totals every cheque price across all qualifying payments. For example, 300 + 300
            // gives 600.
            double sum = 0d;
            for (int i = 0; i < checks.Count; i++) {
                string[] row = new string[headers.Count];
                row[0] = (i + 1).ToString();
                row[1] = checks[i].CheckID.ToString();
                row[2] = checks[i].CheckTag.ToString();
                row[3] = checks[i].CheckNumber;
                row[4] = checks[i].CheckTo;
                row[5] = PersianDateHelper.FormatDateForDisplay(checks[i].CheckDate);
                row[6] = Utils.ToNumberString(checks[i].CheckPrice, true);
                rows.Add(row);
                sum += checks[i].CheckPrice;
            }
            // The caption wraps a lookup, title and a closing lookup in font 3 through Cell, so
            // its digits are localized.
            html.Append(Text(1334450061 ^ 1334588339) + Cell(fonts[3], Text(730095703 ^ 729957445) + title + Text(297763347 ^ 297762921)) + Text(unchecked(-464329321 + 1110244882) ^ 645879221));
            html.Append(Text(357530169 ^ 357551117));
            html.Append(Text(730095703 ^ 729970761) + Cell(fonts[3], headers[0]) + Text(712108258 ^ 712072682));
            html.Append(Text(-1170450040 ^ -1170587242) + Cell(fonts[3], headers[1]) + Text(561009114 ^ 561046738));
            html.Append(Text(-466206838 ^ -466606188) + Cell(fonts[3], headers[2]) + Text(unchecked(-884483533 + -407305430) ^ -1291818923));
            html.Append(Text(28499137 ^ -1565596380 ^ -1558568453) + Cell(fonts[3], headers[3]) + Text(-2028777786 >> 6 ^ -31655885));
            html.Append(Text(930200866 ^ 930587964) + Cell(fonts[3], headers[4]) + Text(unchecked(-(1326812496)) ^ -1326790728));
            html.Append(Text(~-1844887625 ^ 1844500566) + Cell(fonts[3], headers[5]) + Text(1078350760 ^ 1078388384));
            html.Append(Text(~-2065560286 ^ 2065427567) + Cell(fonts[3], headers[6]) + Text(-2056243023 ^ -2056221255));
            html.Append(Text(-2028777786 >> 6 ^ -31655049));
            // Each row writes the seven cells in header order, each value digit-localized and
            // wrapped in font 4.
            for (int r = 0; r < rows.Count; r++) {
                html.Append(Text(244919069 ^ 244948265));
                html.Append(Text(~1937898827 ^ -1938284736) + Cell(fonts[4], rows[r][0]) + Text(unchecked(-728225929 + -839235714) ^ -1567433731));
                html.Append(Text(348852848 ^ 348983172) + Cell(fonts[4], rows[r][1]) + Text(-664621423 ^ -664659047));
                html.Append(Text(unchecked(-(1326812496)) ^ -1326682300) + Cell(fonts[4], rows[r][2]) + Text(-1517188674 ^ -1517208394));
                html.Append(Text(1818851914 >> 1 ^ 909287633) + Cell(fonts[4], rows[r][3]) + Text(-864603854 ^ 1087625873 ^ -1935384917));
                html.Append(Text(-1116577348 ^ -1116439480) + Cell(fonts[4], rows[r][4]) + Text(unchecked(-(1710557888)) ^ -1710604216));
                html.Append(Text(297763347 ^ 297377767) + Cell(fonts[4], rows[r][5]) + Text(~-673457799 ^ 673485710));
                html.Append(Text(-2056243023 ^ -2055854127) + Cell(fonts[4], rows[r][6]) + Text(387309567 << 6 ^ -982037816));
                html.Append(Text(unchecked(-1348755488 + 1192421019) ^ -156356553));
            }
            // The total row needs at least two cheques. With one cheque, only its row is written.
            if (checks.Count > 1) {
                html.Append(Text(297763347 ^ 297379475) + ReceiptBuilder.WrapWithFont(fonts[3], Text(-826427665 ^ -826567989) + title + Text(-864603854 ^ 1087625873 ^ -1935488053) + CurrencyLabel.Currency + Text(unchecked(-464329321 + 1110244882) ^ 645911605)) + Text(1642814435 ^ 1642952749) + Cell(fonts[3], Utils.ToNumberString(sum, true)) + Text(-1078188147 ^ -1078161007));
            }
            return html.ToString();
        }

        /// <summary>
        /// Renders the cheques gathered by BuildFinanceReport as a seven-column table. The columns
        /// are sequence, CheckID, CheckTag (the owning payment id), CheckNumber, CheckTo, the
        /// formatted date and the formatted price. An empty list returns an empty string. A total
        /// of all prices follows only when there are two or more cheques.
        /// </summary>
        private static string BuildFinanceCheckTable(string title, Font[] fonts, List<Check> checks) {
            if (checks.Count == 0) {
                return "";
            }
            StringBuilder html = new StringBuilder();
            List<string> headers = new List<string>();
            List<string[]> rows = new List<string[]>();
            headers.Add(Text(-1731314867 << 2 ^ 1664669024));
            headers.Add(Text(~1660557078 ^ -1660684859));
            // The third header appends title. The seventh embeds CurrencyLabel.Currency between
            // two lookups.
            headers.Add(Text(unchecked(555039978 + 1117945169) ^ 1672586357) + title);
            headers.Add(Text(-761878056 >> 2 ^ -190597300));
            headers.Add(Text(-442758292 << 4 ^ 1506192270));
            headers.Add(Text(unchecked(-(1725192970)) ^ -1725194170));
            headers.Add(Text(-442758292 << 4 ^ 1505761386) + CurrencyLabel.Currency + Text(-190555045 >> 5 ^ -5958274));
            // sum collects prices in list order. For example, cheques of 100, 200 and 700 from two
            // payments give 1000.
            double sum = 0d;
            for (int i = 0; i < checks.Count; i++) {
                string[] row = new string[headers.Count];
                row[0] = (i + 1).ToString();
                row[1] = checks[i].CheckID.ToString();
                // The payment id written into CheckTag by BuildFinanceReport appears here, tying
                // each cheque to a row of the payment table.
                row[2] = checks[i].CheckTag.ToString();
                row[3] = checks[i].CheckNumber;
                row[4] = checks[i].CheckTo;
                row[5] = PersianDateHelper.FormatDateForDisplay(checks[i].CheckDate);
                row[6] = Utils.ToNumberString(checks[i].CheckPrice, true);
                rows.Add(row);
                sum += checks[i].CheckPrice;
            }
            // Caption of lookup, title and lookup in font 3, digit-localized through Cell.
            html.Append(Text(unchecked(534317242 + 240422650) ^ 774605264) + Cell(fonts[3], Text(-1905052234 >> 2 ^ -476386945) + title + Text(65346761 >> 1 ^ 32672798)) + Text(~595789524 ^ -595833033));
            html.Append(Text(348852848 ^ 348890180));
            // Header cells are written by position 0 to 6. Their order must follow the headers.Add
            // calls above for columns to line up with row cells.
            html.Append(Text(unchecked(-884483533 + -407305430) ^ -1291401917) + Cell(fonts[3], headers[0]) + Text(-1432625342 ^ -1432655286));
            html.Append(Text(-1896047627 >> 3 ^ -237401248) + Cell(fonts[3], headers[1]) + Text(351298583 << 5 ^ -1643366424));
            html.Append(Text(unchecked(-(-1878420041)) ^ 1878028887) + Cell(fonts[3], headers[2]) + Text(unchecked(686290097 + 1045331550) ^ 1731642887));
            html.Append(Text(297763347 ^ 297376269) + Cell(fonts[3], headers[3]) + Text(334087815 << 3 ^ -1622245072));
            html.Append(Text(-1116577348 ^ -1116438704) + Cell(fonts[3], headers[4]) + Text(unchecked(-(1149881379)) ^ -1149860139));
            html.Append(Text(1875642110 >> 1 ^ 937434573) + Cell(fonts[3], headers[5]) + Text(-1457249936 ^ -1457220488));
            html.Append(Text(-442908773 ^ -442521723) + Cell(fonts[3], headers[6]) + Text(-1255741211 ^ -1255776787));
            html.Append(Text(324725232 ^ -1191572174 ^ -1415556466));
            // Each row writes cells 0 to 6 in font 4, between per-cell fragments, then a
            // row-closing fragment.
            for (int r = 0; r < rows.Count; r++) {
                html.Append(Text(28499137 ^ -1565596380 ^ -1558409263));
                html.Append(Text(1073497069 ^ 1073372697) + Cell(fonts[4], rows[r][0]) + Text(unchecked(-464329321 + 1110244882) ^ 645879457));
                html.Append(Text(unchecked(722281374 + 97391484) ^ 819800814) + Cell(fonts[4], rows[r][1]) + Text(-1731314867 << 2 ^ 1664636988));
                html.Append(Text(-118033059 ^ -118429527) + Cell(fonts[4], rows[r][2]) + Text(-1455774207 ^ -1455811831));
                html.Append(Text(-826427665 ^ -826561765) + Cell(fonts[4], rows[r][3]) + Text(1875642110 >> 1 ^ 937866871));
                html.Append(Text(unchecked(-2031213979 - -1845085182) ^ -186516999) + Cell(fonts[4], rows[r][4]) + Text(-1432625342 ^ -1432655286));
                html.Append(Text(297763347 ^ 297377139) + Cell(fonts[4], rows[r][5]) + Text(-1366920404 ^ -1366899164));
                html.Append(Text(-247109128 ^ -247237620) + Cell(fonts[4], rows[r][6]) + Text(65346761 >> 1 ^ 32652140));
                html.Append(Text(1999451688 ^ -1784735234 ^ -491611750));
            }
            // Only with more than one cheque is a total row added. For example, cheques of 100,
            // 200 and 700 print 1000.
            if (checks.Count > 1) {
                html.Append(Text(-1078188147 ^ -1078327421) + ReceiptBuilder.WrapWithFont(fonts[3], Text(1575019971 ^ 510898963 ^ 1133867764) + title + Text(-826427665 ^ -826567033) + CurrencyLabel.Currency + Text(-581114260 << 3 ^ -353958660)) + Text(~1736524703 ^ -1736926184) + Cell(fonts[3], Utils.ToNumberString(sum, true)) + Text(~-673457799 ^ 673484954));
            }
            return html.ToString();
        }

        /// <summary>
        /// English-path cheque table used by BuildFinanceReportEnglish. checkCaption, which that
        /// caller fills with checkKind, replaces title in the caption, the third header and the
        /// total label. Otherwise it follows BuildFinanceCheckTable: seven positional columns, the
        /// prices summed, an empty string for no cheques, and a total row for two or more.
        /// </summary>
        private static string BuildFinanceCheckTableEnglish(string title, Font[] fonts, List<Check> checks, string checkCaption) {
            if (checks.Count == 0) {
                return "";
            }
            StringBuilder html = new StringBuilder();
            List<string> headers = new List<string>();
            List<string[]> rows = new List<string[]>();
            headers.Add(Text(-2070451564 ^ -2070852860));
            headers.Add(Text(-2012406903 ^ -2012528821));
            // The third header is checkCaption followed by a lookup, so the category text leads
            // the payment-id column heading.
            headers.Add(checkCaption + Text(unchecked(-139598377 - -700042719) ^ 560042408));
            headers.Add(Text(unchecked(-2070808395 + 921730308) ^ -1148956317));
            headers.Add(Text(-2028777786 >> 6 ^ -31823411));
            headers.Add(Text(28499137 ^ -1565596380 ^ -1558571003));
            headers.Add(Text(1598480113 << 3 ^ -97462684) + CurrencyLabel.Currency + Text(228443958 ^ 228454570));
            // sum adds every cheque price in list order. For example, 450 + 550 gives 1000.
            double sum = 0d;
            for (int i = 0; i < checks.Count; i++) {
                string[] row = new string[headers.Count];
                row[0] = (i + 1).ToString();
                row[1] = checks[i].CheckID.ToString();
                // CheckTag carries the owning payment id set by BuildFinanceReportEnglish before
                // the cheques were added to the list.
                row[2] = checks[i].CheckTag.ToString();
                row[3] = checks[i].CheckNumber;
                row[4] = checks[i].CheckTo;
                row[5] = PersianDateHelper.FormatDateForDisplay(checks[i].CheckDate);
                row[6] = Utils.ToNumberString(checks[i].CheckPrice, true);
                rows.Add(row);
                sum += checks[i].CheckPrice;
            }
            // The caption is checkCaption plus a lookup, digit-localized and wrapped in font 3.
            html.Append(Text(-664621423 ^ -664489739) + Cell(fonts[3], checkCaption + Text(-603101847 ^ -1603503916 ^ 2087139509)) + Text(-1627274707 << 2 ^ 2080882344));
            html.Append(Text(unchecked(-139598377 - -700042719) ^ 560399746));
            // Seven header cells written by position, matching the seven values in each row.
            html.Append(Text(-2010080951 ^ -2009693865) + Cell(fonts[3], headers[0]) + Text(~-426912845 ^ 426940740));
            html.Append(Text(~-2065560286 ^ 2065427139) + Cell(fonts[3], headers[1]) + Text(unchecked(-728225929 + -839235714) ^ -1567433731));
            html.Append(Text(730095703 ^ 729970761) + Cell(fonts[3], headers[2]) + Text(-607325066 ^ -607370882));
            html.Append(Text(-1612147698 ^ -1611756528) + Cell(fonts[3], headers[3]) + Text(unchecked(-(-1107389721)) ^ 1107417105));
            html.Append(Text(-1905052234 >> 2 ^ -476392575) + Cell(fonts[3], headers[4]) + Text(-1612147698 ^ -1612177146));
            html.Append(Text(1984809768 ^ 1984681370) + Cell(fonts[3], headers[5]) + Text(-1837293849 ^ 809648812 ^ -1572869821));
            html.Append(Text(unchecked(-(1725192970)) ^ -1725055768) + Cell(fonts[3], headers[6]) + Text(573681882 << 4 ^ 589019304));
            html.Append(Text(unchecked(534317242 + 240422650) ^ 774709752));
            // Rows are written in list order, which is payment order and then the order
            // Check.CheckFill returned them in.
            for (int r = 0; r < rows.Count; r++) {
                html.Append(Text(unchecked(41454543 + -1413993817) ^ -1372585918));
                html.Append(Text(1598480113 << 3 ^ -97457540) + Cell(fonts[4], rows[r][0]) + Text(unchecked(491623126 - -305845115) ^ 797496153));
                html.Append(Text(-328072437 ^ -327934209) + Cell(fonts[4], rows[r][1]) + Text(~-2065560286 ^ 2065516501));
                html.Append(Text(-1334629016 ^ -1334497124) + Cell(fonts[4], rows[r][2]) + Text(1334450061 ^ 1334485637));
                html.Append(Text(1926490467 ^ 1926624407) + Cell(fonts[4], rows[r][3]) + Text(~-1844887625 ^ 1844868416));
                html.Append(Text(1814884123 ^ 1814753409) + Cell(fonts[4], rows[r][4]) + Text(~595789524 ^ -595833821));
                html.Append(Text(-1731314867 << 2 ^ 1665069652) + Cell(fonts[4], rows[r][5]) + Text(unchecked(1992409283 + 810777029) ^ -1491759232));
                html.Append(Text(-533453086 ^ -533578986) + Cell(fonts[4], rows[r][6]) + Text(573681882 << 4 ^ 589019304));
                html.Append(Text(unchecked(-728225929 + -839235714) ^ -1567434567));
            }
            // Total row for two or more cheques: checkCaption and CurrencyLabel.Currency form the
            // label, and the summed price is the value.
            if (checks.Count > 1) {
                html.Append(Text(-466206838 ^ -466608252) + ReceiptBuilder.WrapWithFont(fonts[3], Text(1442047641 ^ 1442169731) + checkCaption + Text(1348571757 ^ 1348974407) + CurrencyLabel.Currency + Text(~-2065560286 ^ 2065548609)) + Text(-671886171 ^ -671746851) + Cell(fonts[3], Utils.ToNumberString(sum, true)) + Text(~-426912845 ^ 426941008));
            }
            return html.ToString();
        }
    }
}
