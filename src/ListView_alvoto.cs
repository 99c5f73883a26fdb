using System;
using System.Collections;
using System.Windows.Forms;
using RondeSuisse.Formulaires;

namespace RondeSuisse
{
	/// <summary>
	/// Single-row details list. A selection change marks the enclosing ListeBinding record as
	/// modified.
	/// </summary>
	public class ListView_alvoto : ListView
    {
        public ListView_alvoto()
        {
            // Keeps the selected row highlighted after focus leaves the list.
            this.HideSelection = false;
            this.AllowColumnReorder = false;
            this.View = View.Details;
            this.MultiSelect = false;
            this.FullRowSelect = true;
            this.SelectedIndexChanged += new System.EventHandler(this.ListView_alvoto_SelectedIndexChanged);

        }
        void ListView_alvoto_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ListeBinding pListeBinding = Globale.Parent_ListeBinding(this);
            if (pListeBinding != null)
                pListeBinding.ModificationEtat(ListeBinding.EtatFiche.Modification);
        }

		/// <summary>
		/// This class is an implementation of the 'IComparer' interface.
		/// </summary>
		public class ListViewColumnSorter : IComparer
		{
			private int ColumnToSort;
			private SortOrder OrderOfSort;
            private NumberCaseInsensitiveComparer ObjectCompare;
            private ImageTextComparer FirstObjectCompare;

			public ListViewColumnSorter()
			{
				ColumnToSort = 0;
				OrderOfSort = SortOrder.Ascending;
				ObjectCompare = new NumberCaseInsensitiveComparer();
                FirstObjectCompare = new ImageTextComparer();
			}
			

			/// <summary>
			/// Column 0 sorts by image index, then text. Other columns compare subitem text,
			/// numerically when both are digit strings. Descending negates the result;
			/// SortOrder.None treats every pair as equal. The column index must exist in both
			/// items.
			/// </summary>
			public int Compare(object x, object y)
			{
				int compareResult;
				ListViewItem listviewX, listviewY;

				listviewX = (ListViewItem)x;
				listviewY = (ListViewItem)y;

				if (ColumnToSort == 0)
					{
						compareResult = FirstObjectCompare.Compare(x, y);			
					}
				else 
					{
						compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);			
					}
				
				// Calculate correct return value based on object comparison
                if (OrderOfSort == SortOrder.Ascending)
                {
                    // Ascending sort is selected, return normal result of compare operation
                    return compareResult;
                }
                else if (OrderOfSort == SortOrder.Descending)
                {
                    // Descending sort is selected, return negative result of compare operation
                    return (-compareResult);
                }
                else
                {
                    // Return '0' to indicate they are equal
                    return 0;
                }
			}			
		
			public int SortColumn
			{
				set
				{
					ColumnToSort = value;
				}
				get
				{
					return ColumnToSort;
				}
			}
		
			public SortOrder Order
			{
				set
				{
					OrderOfSort = value;
				}
				get
				{
					return OrderOfSort;
				}
			}
		
		}

        public class ImageTextComparer : IComparer
        {
            private NumberCaseInsensitiveComparer ObjectCompare;
            public ImageTextComparer()
            {
                ObjectCompare = new NumberCaseInsensitiveComparer();
            }
            public int Compare(object x, object y)
            {
                int iImageX, iImageY;
                ListViewItem listviewX, listviewY;

                listviewX = (ListViewItem)x;
                iImageX = listviewX.ImageIndex;

                listviewY = (ListViewItem)y;
                iImageY = listviewY.ImageIndex;

                // Image index decides first, so an item without an image (-1) sorts before any
                // item with one.
                if (iImageX < iImageY)
                {
                    return -1;
                }
                else if (iImageX == iImageY)
                {
                    // Compare the two items
                    return ObjectCompare.Compare(listviewX.Text, listviewY.Text);
                }
                else
                {
                    return 1;
                }

            }
        }

        /// <summary>
        /// Compares digit strings as integers: "9" comes before "10", although as text "10" would
        /// come first.
        /// </summary>
        public class NumberCaseInsensitiveComparer : CaseInsensitiveComparer
        {
            public NumberCaseInsensitiveComparer()
            {
            }
            /// <summary>
            /// Hides rather than overrides the base method, so it only applies when called through
            /// this type, as the fields above do. Through an IComparer reference the plain
            /// case-insensitive comparison runs.
            /// </summary>
            public new int Compare(object x, object y)
            {
                // Si les deux objets x et y sont des chaines faisant partie d'un nombre entier avec signe,
                // on effectue une conversion de ce nombre en entier afin de les comparer correctement
                if ((x is string) && IsWholeNumber((string)x) && (y is string) && IsWholeNumber((string)y))
                {
                    // Only digits reach here, so there is never a sign. Decimal holds up to 28
                    // digits, so long digit strings such as licence numbers compare as numbers.
                    return (base.Compare(Convert.ToDecimal(x), Convert.ToDecimal(y)));
                }
                else
                {
                    return base.Compare(x,y);
                }
            }
            /// <summary>
            /// True only for a non-empty string of the digits 0-9; "-3", " 3" and "" are false.
            /// </summary>
            private bool IsWholeNumber(string strNumber)
            {
                System.Text.RegularExpressions.Regex objNotIntPattern = new System.Text.RegularExpressions.Regex("[^0-9]");
                return strNumber.Length > 0 && !objNotIntPattern.IsMatch(strNumber);
            }
        }
    }
}
