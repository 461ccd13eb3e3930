/*
 * Shows a grid of 32 link labels, marks one as the current choice, and hands the clicked label's
 * text back to the host through a callback before closing the host form. The host may call SetText
 * with a name to highlight the label whose Text matches. The constructor routes every LinkLabel's
 * Click to LbPut_Click, which moves the highlight to the clicked label, invokes sendMessage with
 * its Text and closes the parent Form. The static arrLabels array, indexed by each label's numeric
 * Tag, records which labels carry the BurlyWood highlight, so clearing an old highlight depends on
 * that flag being set whenever the colour is.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolsaRex.查询
{
    public partial class Province : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Builds the designer controls, clears the shared highlight flags, then attaches the
        /// common click handler to every LinkLabel that InitializeComponent added.
        /// </summary>
        public Province()
        {
            // Must run first, because the loop below walks Controls, which is only populated once
            // InitializeComponent has added Lb1 through Lb32.
            InitializeComponent();
            // arrLabels is static, so this reset runs on every construction and also wipes any
            // flags another live Province instance had set. Index 0 is cleared too, although no
            // label carries Tag 0.
            for (int i = 0; i < 33; i++)
                arrLabels[i] = false;

            // Only the direct children of this control are visited; a LinkLabel nested inside
            // another container would not get the handler.
            foreach (System.Windows.Forms.Control x in Controls)
            {
                // label1 is a plain Label and pictureBox_close is a PictureBox, so neither passes
                // this test; only the 32 province labels Lb1 through Lb32 are wired.
                if (x is LinkLabel)
                {
                    // The handler is attached here in code rather than in InitializeComponent.
                    // Adding a new LinkLabel in the designer therefore wires it automatically, but
                    // LbPut_Click will parse its Tag as an integer, so every LinkLabel needs a
                    // numeric Tag.
                    x.Click += new EventHandler(LbPut_Click);
                }
            }
           
        }

        /// <summary>
        /// Callback signature used to return the selected label's Text to whoever opened the panel.
        /// </summary>
        public delegate void SendMessage(String value);
        /// <summary>
        /// A public field rather than an event, so a host assigns it directly; assigning it
        /// replaces any earlier target. It must be non-null before a label is clicked, because
        /// LbPut_Click invokes it without checking and a null delegate throws
        /// NullReferenceException.
        /// </summary>
        public SendMessage sendMessage;

        /// <summary>
        /// One flag per Tag value, with slots 1 to 32 in use and slot 0 never touched by the click
        /// or SetText paths. true means that label currently shows the BurlyWood highlight. The
        /// array is static, so all instances of the control share one set of flags.
        /// </summary>
        private static Boolean[] arrLabels = new Boolean[33];
        /// <summary>
        /// Highlights every label whose Text equals txt exactly, using an ordinal, case-sensitive
        /// string.Equals. It never clears other highlights, so repeated calls can leave several
        /// labels marked. For example, SetText("江苏") matches only at i = 10, turning Lb10 BurlyWood
        /// and setting arrLabels[10]; a name that matches no label, or a null txt, changes nothing.
        /// </summary>
        public void SetText(string txt)
        {
            // i starts at 0, but the switch has no case 0, so the first pass does nothing. The
            // labels are reached through fixed field names in the switch below rather than by
            // indexing.
            for (int i = 0; i < 33; i++)
            {
                // Each case compares one hard-wired label, so a label added beyond Lb32 would need
                // its own case here, in both switches of LbPut_Click, and a larger arrLabels.
                switch (i)
                {
                    case 1:
                        {
                            // Text is one of the designer's constant strings, so it is never null
                            // here; txt is the argument passed to Equals, and a null argument just
                            // yields false.
                            if (Lb1.Text.Equals(txt))
                            {
                                // The flag has to be set along with the colour; otherwise a later
                                // click would not see this label as highlighted and would leave it
                                // BurlyWood.
                                arrLabels[i] = true;
                                Lb1.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 2:
                        {
                            if (Lb2.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb2.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 3:
                        {
                            if (Lb3.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb3.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 4:
                        {
                            if (Lb4.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb4.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 5:
                        {
                            if (Lb5.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb5.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 6:
                        {
                            if (Lb6.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb6.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 7:
                        {
                            if (Lb7.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb7.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 8:
                        {
                            if (Lb8.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb8.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 9:
                        {
                            if (Lb9.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb9.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 10:
                        {
                            if (Lb10.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb10.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 11:
                        {
                            if (Lb11.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb11.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 12:
                        {
                            if (Lb12.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb12.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 13:
                        {
                            if (Lb13.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb13.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 14:
                        {
                            if (Lb14.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb14.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 15:
                        {
                            if (Lb15.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb15.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 16:
                        {
                            if (Lb16.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb16.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 17:
                        {
                            if (Lb17.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb17.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 18:
                        {
                            if (Lb18.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb18.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 19:
                        {
                            if (Lb19.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb19.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 20:
                        {
                            if (Lb20.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb20.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 21:
                        {
                            if (Lb21.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb21.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 22:
                        {
                            if (Lb22.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb22.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 23:
                        {
                            if (Lb23.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb23.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 24:
                        {
                            if (Lb24.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb24.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 25:
                        {
                            if (Lb25.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb25.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 26:
                        {
                            if (Lb26.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb26.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 27:
                        {
                            if (Lb27.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb27.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 28:
                        {
                            if (Lb28.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb28.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 29:
                        {
                            if (Lb29.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb29.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 30:
                        {
                            if (Lb30.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb30.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 31:
                        {
                            if (Lb31.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb31.BackColor = Color.BurlyWood;
                            }
                        }
                        break;
                    case 32:
                        {
                            // Lb32 follows the same exact-match rule as the others, even though it
                            // uses a different font and its text is not a province name.
                            if (Lb32.Text.Equals(txt))
                            {
                                arrLabels[i] = true;
                                Lb32.BackColor = Color.BurlyWood;
                            }
                        }
                        break;

                }
            }
        }

        /// <summary>
        /// Closes the window that hosts this control. Parent must be a Form: a null Parent makes
        /// Close throw NullReferenceException, and a non-Form container makes the cast throw
        /// InvalidCastException.
        /// </summary>
        private void pictureBox_close_Click(object sender, EventArgs e)   //关闭
        {
            ((Form)this.Parent).Close();
        }

        /// <summary>
        /// Shared Click handler for all 32 LinkLabels. It keeps exactly one highlight among the
        /// flagged labels, reports the choice and closes the host. Each label's Tag string supplies
        /// the index that links it to arrLabels and to the switch cases.
        /// </summary>
        private void LbPut_Click(object sender, EventArgs e)
        {
            // The hard cast is valid because the constructor subscribes this handler only on
            // LinkLabel controls.
            LinkLabel lb = (LinkLabel)sender;
            // Visits every index 1 to 32, so the clicked label is marked and any other flagged
            // label is cleared in a single pass.
            for (int i = 1; i < 33; i++)
            {
                // Tag must be a string holding a decimal integer; int.Parse throws on anything
                // else, and a value outside 1 to 32 would match no index, so nothing gets
                // highlighted while older flagged highlights are still cleared. The Tag is parsed
                // again on every pass, 32 times per click.
                if (i == int.Parse((String)(lb.Tag)))
                {
                    // Setting the flag keeps arrLabels in step with the colour, so the next click
                    // can find and clear this highlight.
                    arrLabels[i] = true;
                    switch (i)
                    {
                        case 1:
                            Lb1.BackColor = Color.BurlyWood;
                            break;
                        case 2:
                            Lb2.BackColor = Color.BurlyWood;
                            break;
                        case 3:
                            Lb3.BackColor = Color.BurlyWood;
                            break;
                        case 4:
                            Lb4.BackColor = Color.BurlyWood;
                            break;
                        case 5:
                            Lb5.BackColor = Color.BurlyWood;
                            break;
                        case 6:
                            Lb6.BackColor = Color.BurlyWood;
                            break;
                        case 7:
                            Lb7.BackColor = Color.BurlyWood;
                            break;
                        case 8:
                            Lb8.BackColor = Color.BurlyWood;
                            break;
                        case 9:
                            Lb9.BackColor = Color.BurlyWood;
                            break;
                        case 10:
                            Lb10.BackColor = Color.BurlyWood;
                            break;
                        case 11:
                            Lb11.BackColor = Color.BurlyWood;
                            break;
                        case 12:
                            Lb12.BackColor = Color.BurlyWood;
                            break;
                        case 13:
                            Lb13.BackColor = Color.BurlyWood;
                            break;
                        case 14:
                            Lb14.BackColor = Color.BurlyWood;
                            break;
                        case 15:
                            Lb15.BackColor = Color.BurlyWood;
                            break;
                        case 16:
                            Lb16.BackColor = Color.BurlyWood;
                            break;
                        case 17:
                            Lb17.BackColor = Color.BurlyWood;
                            break;
                        case 18:
                            Lb18.BackColor = Color.BurlyWood;
                            break;
                        case 19:
                            Lb19.BackColor = Color.BurlyWood;
                            break;
                        case 20:
                            Lb20.BackColor = Color.BurlyWood;
                            break;
                        case 21:
                            Lb21.BackColor = Color.BurlyWood;
                            break;
                        case 22:
                            Lb22.BackColor = Color.BurlyWood;
                            break;
                        case 23:
                            Lb23.BackColor = Color.BurlyWood;
                            break;
                        case 24:
                            Lb24.BackColor = Color.BurlyWood;
                            break;
                        case 25:
                            Lb25.BackColor = Color.BurlyWood;
                            break;
                        case 26:
                            Lb26.BackColor = Color.BurlyWood;
                            break;
                        case 27:
                            Lb27.BackColor = Color.BurlyWood;
                            break;
                        case 28:
                            Lb28.BackColor = Color.BurlyWood;
                            break;
                        case 29:
                            Lb29.BackColor = Color.BurlyWood;
                            break;
                        case 30:
                            Lb30.BackColor = Color.BurlyWood;
                            break;
                        case 31:
                            Lb31.BackColor = Color.BurlyWood;
                            break;
                        case 32:
                            Lb32.BackColor = Color.BurlyWood;
                            break;
                    }
                }
                else
                {
                    // Only labels whose flag is set are reset, so a label coloured without setting
                    // its flag would keep its colour. For example, after SetText marked index 10,
                    // a click on Lb15 (Tag "15") turns Lb15 BurlyWood, sees arrLabels[10] true,
                    // clears it and restores Lb10.
                    if (arrLabels[i])
                    {
                        arrLabels[i] = false;
                        // Transparent is the BackColor the designer gives every LinkLabel, so this
                        // returns the label to its unselected look.
                        switch (i)
                        {
                            case 1:
                                Lb1.BackColor = Color.Transparent;
                                break;
                            case 2:
                                Lb2.BackColor = Color.Transparent;
                                break;
                            case 3:
                                Lb3.BackColor = Color.Transparent;
                                break;
                            case 4:
                                Lb4.BackColor = Color.Transparent;
                                break;
                            case 5:
                                Lb5.BackColor = Color.Transparent;
                                break;
                            case 6:
                                Lb6.BackColor = Color.Transparent;
                                break;
                            case 7:
                                Lb7.BackColor = Color.Transparent;
                                break;
                            case 8:
                                Lb8.BackColor = Color.Transparent;
                                break;
                            case 9:
                                Lb9.BackColor = Color.Transparent;
                                break;
                            case 10:
                                Lb10.BackColor = Color.Transparent;
                                break;
                            case 11:
                                Lb11.BackColor = Color.Transparent;
                                break;
                            case 12:
                                Lb12.BackColor = Color.Transparent;
                                break;
                            case 13:
                                Lb13.BackColor = Color.Transparent;
                                break;
                            case 14:
                                Lb14.BackColor = Color.Transparent;
                                break;
                            case 15:
                                Lb15.BackColor = Color.Transparent;
                                break;
                            case 16:
                                Lb16.BackColor = Color.Transparent;
                                break;
                            case 17:
                                Lb17.BackColor = Color.Transparent;
                                break;
                            case 18:
                                Lb18.BackColor = Color.Transparent;
                                break;
                            case 19:
                                Lb19.BackColor = Color.Transparent;
                                break;
                            case 20:
                                Lb20.BackColor = Color.Transparent;
                                break;
                            case 21:
                                Lb21.BackColor = Color.Transparent;
                                break;
                            case 22:
                                Lb22.BackColor = Color.Transparent;
                                break;
                            case 23:
                                Lb23.BackColor = Color.Transparent;
                                break;
                            case 24:
                                Lb24.BackColor = Color.Transparent;
                                break;
                            case 25:
                                Lb25.BackColor = Color.Transparent;
                                break;
                            case 26:
                                Lb26.BackColor = Color.Transparent;
                                break;
                            case 27:
                                Lb27.BackColor = Color.Transparent;
                                break;
                            case 28:
                                Lb28.BackColor = Color.Transparent;
                                break;
                            case 29:
                                Lb29.BackColor = Color.Transparent;
                                break;
                            case 30:
                                Lb30.BackColor = Color.Transparent;
                                break;
                            case 31:
                                Lb31.BackColor = Color.Transparent;
                                break;
                            case 32:
                                Lb32.BackColor = Color.Transparent;
                                break;

                        }
                    }
                }
            }
            // The callback runs before the form closes, so the host receives the text while this
            // control and its window still exist. The value sent is the clicked label's Text, not
            // its Tag.
            sendMessage(lb.Text);
            ((Form)this.Parent).Close();
        }

        /// <summary>
        /// Hover effect: swaps in the highlighted close image while the pointer is over the close
        /// button.
        /// </summary>
        private void pictureBox_close_MouseEnter(object sender, EventArgs e)
        {
            pictureBox_close.BackgroundImage = global::BRANELOR.Properties.Resources.close_red;
        }

        /// <summary>
        /// Restores the same resource image the designer assigns, so the button looks the same
        /// after hovering as before it.
        /// </summary>
        private void pictureBox_close_MouseLeave(object sender, EventArgs e)
        {
            pictureBox_close.BackgroundImage = global::BRANELOR.Properties.Resources.close_red_normal;
        }



    }

}
