/*
 * Collects name and text pairs from two control trees and two optional strings, then replaces
 * <<name>> markers in an Excel range with those texts. SheetPrintStart walks c1 as group 1 and c2
 * as group 2, prefixing each control's Name with its group number, and the five-argument form adds
 * s1 and s2 as group 3; it then hands the tab page number to ExcelOut. RangeReplace works through
 * the placeholders list in the order entries were added. For example, a control named txtAge
 * inside c1 with text 42 becomes 1_txtAge, and the marker <<1_txtAge>> is replaced by 42.
 */
using Microsoft.Office.Interop.Excel;

using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;


namespace Medical.information {
    partial class SheetPrint : IDisposable {
        public void Dispose() { }

        /// <summary>
        /// Appended to in walk order; duplicate names are kept as separate entries.
        /// </summary>
        List<Placeholder> placeholders = new List<Placeholder>();
        public struct Placeholder {
            public string Name;
            public string Text;
        }

        /// <summary>
        /// Give the group 3 names, so s1 becomes 3_DrName and s2 becomes 3_HakkoDate.
        /// </summary>
        string[] strParamName = new string[] { "DrName", "HakkoDate" };

        Form thisOwner;
        public void SheetPrintStart(int nTabPage, Control c1, Control c2,  string s1, string s2)
        {
            // Handles pending window messages before the control texts are read.
            Application.DoEvents();
            GetControlData (1 , c1);
            GetControlData (2 , c2);
            AddList(3 , strParamName[0], s1 );
            AddList(3, strParamName[1], s2);
            ExcelOut( nTabPage );
        }
        
        public void SheetPrintStart(int nTabPage,Control c1 , Control c2)
        {
            Application.DoEvents();
            GetControlData(1, c1);
            GetControlData(2, c2);
            ExcelOut( nTabPage );
        }

        private void AddList(int nGroup , string nm , string s) {
            string strName = nGroup.ToString() + "_" + nm;
            placeholders.Add(new Placeholder()
            {
                Name = strName ,
                Text = s
            });
            Console.WriteLine($"set {strName} {s}");
        }

        private void AddList(int nGroup ,Control c) {
            string strName = nGroup.ToString() + "_" + c.Name;
            placeholders.Add(new Placeholder()
            {
                Name = strName,
                Text = c.Text
            });
            Console.WriteLine($"set {strName} {c.Text}");

        }

        /// <summary>
        /// Depth first: each child is added before its own children, and c itself is never added,
        /// only its descendants.
        /// </summary>
        private void GetControlData(int nGroup, Control c)
        {
            foreach (Control c1 in c.Controls)
            {
                AddList(nGroup, c1);

                GetControlData(nGroup , c1);
            }
        }
        /// <summary>
        /// Excelのシートの情報を置き換える.
        /// </summary>
        private void RangeReplace(Microsoft.Office.Interop.Excel.Range range)
        {
            // Missing.Value leaves the optional COM arguments of Find unset.
            object missing = System.Reflection.Missing.Value;
            object replace = string.Empty;
            object cellText = string.Empty;

            
            bool bRet = true;

            object MatchCase = false;
            // Excel's MatchByte set to true makes double-byte characters match only double-byte
            // characters.
            object MatchByte = true;
            object SearchFormat = Type.Missing;

            object marker = missing;
            
            object Replace = missing;

            XlSearchDirection searchDirection = XlSearchDirection.xlPrevious;
            try
            {
                foreach (Placeholder placeholder in placeholders)
                {
                    marker = string.Format("<<{0}>>", placeholder.Name);
                    replace = placeholder.Text;
                    Microsoft.Office.Interop.Excel.Range q = null;

                    // The loop ends only when Find returns null, so each pass relies on the marker
                    // being removed from the range.
                    while ((q = range.Find(marker, missing
                                                , SearchFormat
                                                , missing
                                                , missing
                                                , searchDirection
                                                , MatchCase
                                                , MatchByte
                                                , Replace)
                            ) != null)
                    {
                        cellText = q.get_Value(System.Reflection.Missing.Value).ToString();

                        // A cell holding only the marker gets the text as its value; when the
                        // marker sits inside longer text, such as Age <<1_txtAge>>, the range-wide
                        // Replace swaps every occurrence and the found cell's formula is rewritten
                        // as well.
                        if (cellText.ToString() == marker.ToString())
                        {
                            q.set_Value(System.Reflection.Missing.Value, replace);
                        }
                        else
                        {
                            bRet = range.Replace(
                                What: marker,
                                Replacement: replace,
                                LookAt: missing,
                                SearchOrder: missing,
                                MatchCase: MatchCase,
                                MatchByte: MatchByte,
                                SearchFormat: SearchFormat,
                                ReplaceFormat: SearchFormat
                            );


                            if (bRet)
                            {
                                // Change Microsoft.Office.Interop.Excel.Range.Formula Replace
                                cellText = q.Formula.ToString();
                                q.Formula = cellText.ToString().Replace(marker.ToString(), replace.ToString());
                            }

                        }

                        Console.WriteLine("{0} {1} {2} {3} {4}"
                            , bRet.ToString(), q.get_Value(System.Reflection.Missing.Value)
                            , q.Formula, marker.ToString(), replace.ToString());

                    }
                }

            }
            catch (Exception) { }
        }
    }
}
