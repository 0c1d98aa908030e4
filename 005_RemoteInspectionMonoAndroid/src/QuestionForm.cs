/*
 * Builds one question row of an inspection form: the layout is inflated once, then QusetionObject
 * binds a question record and shows only the input controls that match its answer type.
 * QusetionObject stores the question, its prompts, the saved answers, the prompt-to-position map
 * and the section list, and shows or hides the section header. It then sets the number and
 * question text and hands control to one AnsType method. Each AnsType method pre-fills from saved
 * answers found by Validation, detaches the previous handler stored in a field, and attaches a new
 * one. User actions leave the form only through the static events, and the static fields editText,
 * editDescText, et_Time and objBelriniaQAAnsList are shared by every instance, so the most recent
 * writer wins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using ZENDATRO.Phoenix.Object.Inspection;

using RemoteInspection.VM;
namespace RemoteInspection.MonoAndroid
{
    public class QuestionForm : LinearLayout
    {
        /// <summary>
        /// Current click handler of the checkbox pair, kept in a field so AnsTypeOne can detach the
        /// previous delegate before attaching a new one.
        /// </summary>
        public EventHandler ClickHandler;
        /// <summary>
        /// One handler field is shared by the coded, date and date-time buttons; each AnsType
        /// method detaches it only from the button it is about to use.
        /// </summary>
        public EventHandler ButtonClickHandler;
        public EventHandler LinearClickHandler;
        /// <summary>
        /// Shared text-changed handler, used by et_txt for type 3 and by et_mline for type 4.
        /// </summary>
        public EventHandler<Android.Text.TextChangedEventArgs> TCCahngeHandler;
        /// <summary>
        /// This default instance is replaced when QusetionObject binds a question.
        /// </summary>
        public BelriniaQAQns objBelriniaQAQns = new BelriniaQAQns();
        private Context context;
        private List<BelriniaQAQnPrompt> objTempBelriniaQAQnPrompt;
        /// <summary>
        /// Static, so every QuestionForm reads the saved answers last passed to QusetionObject;
        /// Validation filters this list.
        /// </summary>
        public static BelriniaQAAnsList objBelriniaQAAnsList;
        /// <summary>
        /// Maps a prompt id, which is stored in a checkbox Tag, to the positions raised through
        /// CustomEvent when that choice is checked.
        /// </summary>
        private Dictionary<long, List<PositionValue>> dictPromptQustn;
        public BelriniaQASectionList objBelriniaSectionList;
        ImageView objImageView;
        public Button btn_coded,btn_dt,btn_dttime, btn_Controldt;
        private View view;
        public TextView text_no, text_question, text_choicequestion, text_Multiquestion,section_text;
        public CheckBox chk_yes, chk_no;
        public LinearLayout signaturePad;
        /// <summary>
        /// Copy of the bound question's answer type, used by the dispatch switch, by AnsTypeTwo and
        /// in the exception log messages.
        /// </summary>
        short AnsType;
        public EditText et_txt, et_mline, txt_desc, et_dt,et_date,et_time, txt_codeDescription, txtdt;
        /// <summary>
        /// Set just before evtQAFormPromptLookUP is raised to the text boxes of the form whose
        /// button was clicked; being static, they always refer to the last clicked form.
        /// </summary>
        public static Object editText, editDescText,et_Time;
        private int position;
        /// <summary>
        /// These events are static, so one subscriber receives the events of every QuestionForm
        /// instance.
        /// </summary>
        public static event ViewQAFormLookUPAdapterCall evtQAFormPromptLookUP;
        public static event ViewQAFormAdapterCall evtQAFormPrompt;
        public static event ViewQAFormSignatureAdapterCall evtViewQAFormSignature;
        public static event SendPositionEvent CustomEvent;
        public static long TempCQid;
        string ControlQIDEnableLoad = "";
        /// <summary>
        /// Builds all child views at construction; question data is bound later through
        /// QusetionObject, which depends on the control fields resolved here.
        /// </summary>
        public QuestionForm(Context contexts): base(contexts)
        {
            Initialize();
        }

        /// <summary>
        /// Inflates QAForm with no parent and adds it as a child of this layout, then resolves
        /// every control field from that inflated view.
        /// </summary>
        void Initialize()
        {
           LayoutInflater inflater = (LayoutInflater)base.Context.GetSystemService(Context.LayoutInflaterService);
           view = (LinearLayout)inflater.Inflate(Resource.Layout.QAForm, null);
           this.AddView(view);
           section_text = (TextView)view.FindViewById(Resource.Id.textView1);
           text_no = (TextView)view.FindViewById(Resource.Id.tv_no);
           text_question = (TextView)view.FindViewById(Resource.Id.tv_question);
           text_choicequestion = (TextView)view.FindViewById(Resource.Id.TV_Choice);
           chk_yes = (CheckBox)view.FindViewById(Resource.Id.btn_YES);
           chk_no = (CheckBox)view.FindViewById(Resource.Id.btn_NO);
           et_mline = (EditText)view.FindViewById(Resource.Id.et_multi_line);
           et_txt = (EditText)view.FindViewById(Resource.Id.et_input);
           txtdt = (EditText)view.FindViewById(Resource.Id.txt_dt);
            btn_Controldt = (Button)view.FindViewById(Resource.Id.btn_Controldt);
           txt_desc = (EditText)view.FindViewById(Resource.Id.txt_desc);
           txt_codeDescription = (EditText)view.FindViewById(Resource.Id.et_codedescription);
           btn_coded = (Button)view.FindViewById(Resource.Id.btn_coded);
           et_dt = (EditText)view.FindViewById(Resource.Id.et_dt);
           btn_dt = (Button)view.FindViewById(Resource.Id.btn_dt);
           et_date= (EditText)view.FindViewById(Resource.Id.et_date);
           et_time= (EditText)view.FindViewById(Resource.Id.et_time);
           btn_dttime= (Button)view.FindViewById(Resource.Id.btn_dttime);
           signaturePad = (LinearLayout)view.FindViewById(Resource.Id.linearLayout11);
           // The three date and time boxes get black text regardless of the theme.
           et_dt.SetTextColor(Android.Graphics.Color.Black);
           et_date.SetTextColor(Android.Graphics.Color.Black);
          et_time.SetTextColor(Android.Graphics.Color.Black);
        }   
        
        /// <summary>
        /// Turns question text that may hold HTML markup into plain text, for example
        /// "&lt;b&gt;Check&lt;/b&gt; &amp;amp; sign" becomes "Check &amp; sign".
        /// </summary>
        public String htmlToStringFilter(String textToFilter)
        {
            return Android.Text.Html.FromHtml(textToFilter).ToString();
        } 

        /// <summary>
        /// Binds one question and must run after construction and before the form is shown; it
        /// reads and then overwrites AppGlobal.PreviousQustID, so forms have to be bound in display
        /// order.
        /// </summary>
        public void QusetionObject(Context context, BelriniaQAQns objBelriniaQAQns, List<BelriniaQAQnPrompt> objTempBelriniaQAQnPrompt, BelriniaQAAnsList objBelriniaQAAnsList,Dictionary<long, List<PositionValue>> dictPromptQustn,BelriniaQASectionList objBelriniaSectionList, int position)
        {            
            this.context = context;
            this.objBelriniaQAQns = objBelriniaQAQns;
            this.objTempBelriniaQAQnPrompt = objTempBelriniaQAQnPrompt;
            QuestionForm.objBelriniaQAAnsList = objBelriniaQAAnsList;
            this.dictPromptQustn = dictPromptQustn;
            this.objBelriniaSectionList = objBelriniaSectionList;
            this.position = position;


            // For each section: if this question's section differs from the previous question's,
            // the header of the matching section is shown with its name; otherwise the whole
            // section layout is hidden. Example: previous section 5, current section 7 shows the
            // name of section 7. Previous 7 and current 7 hides the header, so a run of questions
            // in one section shows it only once.
            for (int k = objBelriniaSectionList.Count, i = 0; i < k; i++)
            {
                if(objBelriniaQAQns.QASectionID != AppGlobal.PreviousQustID)
                {
                    if (objBelriniaQAQns.QASectionID == objBelriniaSectionList.objBelriniaQASectionList[i].QASectionID)
                {
                         section_text.Visibility = ViewStates.Visible;
                        view.FindViewById<View>(Resource.Id.view).Visibility = ViewStates.Visible;

                        section_text.Text = objBelriniaSectionList.objBelriniaQASectionList[i].SectionName;
                }  
                }
                
                else
                {
                    view.FindViewById<LinearLayout>(Resource.Id.section_layout).Visibility = ViewStates.Gone;
                }
                
            }
                // A display label such as "3 " becomes "3)", and an empty or null label leaves the
                // number blank.
                text_no.Text = ((!string.IsNullOrEmpty(objBelriniaQAQns.QnDisplayAs)) ? (objBelriniaQAQns.QnDisplayAs.Trim() + ")") : string.Empty);

            // Any IsRequired value above zero marks the question as required by drawing its text
            // in red.
            if (objBelriniaQAQns.IsRequired > 0)
                {
                    text_question.SetTextColor(Color.Red);
                }
                else
                {
                    text_question.SetTextColor(Color.Black);
                }
          
            // Empty or null question text is cleared directly, without going through the HTML
            // filter.
            if (!string.IsNullOrEmpty(objBelriniaQAQns.Qn))
            {
                text_question.Text = htmlToStringFilter(objBelriniaQAQns.Qn);
            }

            else
            {
                text_question.Text = "";
            }
                AnsType = objBelriniaQAQns.AnsType;

                // Types 1, 5 and 14 use the checkbox pair, 2, 6 and 12 the coded lookup, 3 a
                // single line, 4 multiple lines, 7 the signature pad, 8 date and time, 9 a date
                // and 10 the alternate date layout. Any other value runs no AnsType method.
                switch (AnsType)
                {
                    case 1:
                        AnsTypeOne();
                       break;
                    case 2:
                        AnsTypeTwo();
                      break;
                    case 3:
                       AnsTypeThree();
                       break;
                    case 4:
                        AnsTypeFour();
                       break;
                    case 5:
                        AnsTypeOne();
                      break;
                    case 6:
                      AnsTypeTwo();
                      break;
                    case 7:
                        AnsTypeSeven();
                      break;
                    case 8:
                        AnsTypeEight();
                       break;
                    case 9:
                        AnsTypeNine();
                      break;
                    case 10:
                        AnsTypeTen();
                       break;
                    case 12:
                        AnsTypeTwo();
                       break;
                   case 14:
                       AnsTypeOne();
                       break;
                }
                // Recorded after rendering, so the next question bound compares its section
                // against this one.
                AppGlobal.PreviousQustID = objBelriniaQAQns.QASectionID;
               
        }

        #region PRIVATE METHODS

        /// <summary>
        /// Shows the two-checkbox layout, pre-checks it from the first saved answer, labels and
        /// tags each box from the question's prompts, and makes the pair behave like radio buttons.
        /// </summary>
        private void AnsTypeOne()
        {
            try
            {
                view.FindViewById<LinearLayout>(Resource.Id.checkbox_layout).Visibility = ViewStates.Visible;
                List<BelriniaQAQnPrompt> TempPrompts = objTempBelriniaQAQnPrompt.Where(x => x.QnID == objBelriniaQAQns.QnID).ToList();
                List<BelriniaQAAns> objBelriniaQAAns = Validation(objBelriniaQAQns.QnID);
                // Only the first saved answer is used, and the match is exact and case-sensitive:
                // type 1 looks for Yes/No, type 14 for Pass/Fail, and the remaining type 5 for
                // True/False. A saved "yes" checks neither box.
                if (objBelriniaQAAns.ToList() != null && objBelriniaQAAns.ToList().Count > 0)
                {
                    if (objBelriniaQAQns.AnsType == 1)
                    {
                        chk_yes.Checked = objBelriniaQAAns[0].Txt == "Yes" ? true : false;
                        chk_no.Checked = objBelriniaQAAns[0].Txt == "No" ? true : false;
                    }
                    else if(objBelriniaQAQns.AnsType == 14)
                    {
                        chk_yes.Checked = objBelriniaQAAns[0].Txt == "Pass" ? true : false;
                        chk_no.Checked = objBelriniaQAAns[0].Txt == "Fail" ? true : false;
                    }
                    else
                    {
                        chk_yes.Checked = objBelriniaQAAns[0].Txt == "True" ? true : false;
                        chk_no.Checked = objBelriniaQAAns[0].Txt == "False" ? true : false;
                    }
                }         

                // For types 1 and 5, a Yes or True prompt labels chk_yes and a No or False prompt
                // labels chk_no; type 14 uses Pass and Fail. The Tag receives the prompt id that
                // the click handler looks up, and prompts with any other text leave the labels
                // unchanged.
                for (int i = 0; i < TempPrompts.Count; i++)
                {
                    if (objBelriniaQAQns.AnsType == 1 || objBelriniaQAQns.AnsType == 5)
                    {
                        if (TempPrompts[i].ChoicePrompt.Equals("Yes"))
                        {
                            chk_yes.Text = "Yes";
                            chk_yes.Tag = TempPrompts[i].QnPromptID;
                        }
                        else if (TempPrompts[i].ChoicePrompt.Equals("True"))
                        {
                            chk_yes.Text = "True";
                            chk_yes.Tag = TempPrompts[i].QnPromptID;
                        }
                        else if (TempPrompts[i].ChoicePrompt.Equals("No"))
                        {
                            chk_no.Text = "No";
                            chk_no.Tag = TempPrompts[i].QnPromptID;
                        }
                        else if (TempPrompts[i].ChoicePrompt.Equals("False"))
                        {
                            chk_no.Text = "False";
                            chk_no.Tag = TempPrompts[i].QnPromptID;
                        }
                       
                    }
                   if (objBelriniaQAQns.AnsType == 14)
                   {
                       if (TempPrompts[i].ChoicePrompt.Equals("Pass"))
                       {
                           chk_yes.Text = "Pass";
                           chk_yes.Tag = TempPrompts[i].QnPromptID;
                       }
                       else if (TempPrompts[i].ChoicePrompt.Equals("Fail"))
                       {
                           chk_no.Text = "Fail";
                           chk_no.Tag = TempPrompts[i].QnPromptID;
                       }
                   }

                }
                 
                // Detaching the old delegate first keeps a rebound form from raising each click
                // twice.
                chk_yes.Click -= ClickHandler;
                chk_no.Click -= ClickHandler;
              
                ClickHandler = (sender, evtarg) =>
                {
                    CheckBox objCheckBox = (CheckBox)sender;
                    // The prompt is found by the checkbox's visible text, so a label set above
                    // must equal a ChoicePrompt of this question, or null is passed on.
                    BelriniaQAQnPrompt objBelriniaQAQnPrompt = objTempBelriniaQAQnPrompt.Where(x => x.QnID == objBelriniaQAQns.QnID && x.ChoicePrompt == objCheckBox.Text).FirstOrDefault();
                    List<PositionValue> lstPositionValue;

                    // Only a click that leaves the box checked acts; unchecking a box raises
                    // nothing and leaves the other box alone.
                    if (chk_yes == sender)
                    {
                        if (chk_yes.Checked)
                        {
                            // Each position mapped to the checked prompt is raised through
                            // CustomEvent in list order; with no mapping, only a console note is
                            // written.
                            if (chk_yes.Tag != null && dictPromptQustn.TryGetValue((long)chk_yes.Tag, out lstPositionValue))
                            {
                                for (int i = 0; i < lstPositionValue.Count; i++)
                                {
                                    CustomEvent(lstPositionValue[i]);
                                }
                            }
                            else
                            {                                
                                System.Console.WriteLine("****************************************************************");
                                System.Console.WriteLine("**************This question has no prompt option****************");
                                System.Console.WriteLine("****************************************************************");
                            }
                            // The other box is cleared, then the answer is reported with the label
                            // text, for example "Yes", together with the matched prompt.
                            chk_no.Checked = false;
                            if (evtQAFormPrompt != null)
                                evtQAFormPrompt(objBelriniaQAQnPrompt, chk_yes.Text);
                        }
                    }
                    else if (chk_no == sender)
                    {
                        if (chk_no.Checked)
                        {
                            if (chk_no.Tag != null && dictPromptQustn.TryGetValue((long)chk_no.Tag, out lstPositionValue))
                            {
                                for (int i = 0; i < lstPositionValue.Count; i++)
                                {
                                    CustomEvent(lstPositionValue[i]);
                                }
                            }
                            else
                            {
                                System.Console.WriteLine("****************************************************************");
                                System.Console.WriteLine("**************This question has no prompt option****************");
                                System.Console.WriteLine("****************************************************************");
                            }
                            
                            // Mirrors the chk_yes branch: chk_yes is cleared and the "No", "False"
                            // or "Fail" label is reported.
                            chk_yes.Checked = false;
                            if (evtQAFormPrompt != null)
                                evtQAFormPrompt(objBelriniaQAQnPrompt, chk_no.Text);
                        }
                    }
                };

                chk_yes.Click += ClickHandler;
                chk_no.Click += ClickHandler;
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so the form can stay partly bound, for
                // example with no click handler attached.
                System.Console.WriteLine("Exception caught in Answer Type......", AnsType, ex);
            }            
        }

        /// <summary>
        /// Shows the coded-value lookup: a text box for the chosen code or codes, a description
        /// box, and a button that asks the listener to open a lookup.
        /// </summary>
        private void AnsTypeTwo()
        {
            try
            {
                view.FindViewById<LinearLayout>(Resource.Id.linearLayout_spn_coded).Visibility = ViewStates.Visible;

                view.FindViewById<View>(Resource.Id.view2).Visibility = ViewStates.Visible;

                btn_coded.Click -= ButtonClickHandler;

                // Types 2 and 6 hide the description box; type 12 keeps it.
                if (AnsType == 2 || AnsType == 6)
                {
                    txt_codeDescription.Visibility = ViewStates.Gone;
                }

                List<BelriniaQAAns> objBelriniaQAAns = Validation(objBelriniaQAQns.QnID);

                // Multiple saved answers are joined with ";", so "A" and "B" become "A;B". The
                // join replaces any text already in the box, and no description lookup is done
                // in this branch.
                if (objBelriniaQAQns.IsAllowMultiple == 1)
                {
                    if (objBelriniaQAAns.ToList() != null && objBelriniaQAAns.ToList().Count > 0)
                    {
                        txt_desc.Text = "";
                        for (int i = 0; i < objBelriniaQAAns.ToList().Count; i++)
                        {
                            if (string.IsNullOrEmpty(txt_desc.Text))
                            {
                                txt_desc.Text = objBelriniaQAAns.ToList()[i].Txt;
                            }
                            else
                            {
                                txt_desc.Text = txt_desc.Text + ";" + objBelriniaQAAns.ToList()[i].Txt;
                            }

                        }

                    }
                }
                else
                {
                    if (objBelriniaQAAns.ToList() != null && objBelriniaQAAns.ToList().Count > 0)
                    {
                        txt_desc.Text = objBelriniaQAAns.ToList()[0].Txt;
                    }
                    // The description is taken from the first entry of
                    // AppGlobal.objQAFormCodedList whose CodeValue equals the box text, with later
                    // matches overwriting earlier ones. With no match, the description box keeps
                    // its existing text.
                    if (AppGlobal.objQAFormCodedList != null && AppGlobal.objQAFormCodedList.Count > 0)
                    {
                        for (int i = 0; i < AppGlobal.objQAFormCodedList.Count; i++)
                        {
                            if (txt_desc.Text == AppGlobal.objQAFormCodedList[i].CodeValue)
                            {
                                txt_codeDescription.Text = AppGlobal.objQAFormCodedList[i].Description;
                            }
                        }
                    }
                }
                // A click passes all prompts of the question, its answer type, both boxes and
                // IsAllowMultiple to the lookup listener, after storing the boxes in the static
                // fields.
                ButtonClickHandler = (sender, evtarg) =>
                {
                    List<BelriniaQAQnPrompt> objBelriniaQAQnPrompt = GetQAPrompt();
                    editText = txt_desc;
                    editDescText = txt_codeDescription;
                    if (evtQAFormPromptLookUP != null)
                        evtQAFormPromptLookUP(objBelriniaQAQnPrompt, objBelriniaQAQns.AnsType, editText, editDescText,objBelriniaQAQns.IsAllowMultiple);
                };

                btn_coded.Click += ButtonClickHandler;

            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Exception caught in Answer Type......", AnsType, ex);
            }
        }

        /// <summary>
        /// Single-line free-text answer, reported on every change.
        /// </summary>
        private void AnsTypeThree()
        {
            try
            {
                view.FindViewById<EditText>(Resource.Id.et_input).Visibility = ViewStates.Visible;
                List<BelriniaQAAns> objBelriniaQAAns = Validation(objBelriniaQAQns.QnID);
                // The handler is detached before the saved text is filled in, so the pre-fill does
                // not report an answer; the new handler is attached only afterwards.
                et_txt.TextChanged -= TCCahngeHandler;

                if (objBelriniaQAAns.ToList() != null && objBelriniaQAAns.ToList().Count > 0)
                {
                    et_txt.Text = objBelriniaQAAns.ToList()[0].Txt;
                }

                // Each text change reports the whole current text against the question's first
                // prompt, which may be null.
                TCCahngeHandler = (sender, evtarg) =>
                {
                    BelriniaQAQnPrompt objBelriniaQAQnPrompt = GetFirstOrDefault();
                    if (evtQAFormPrompt != null)
                        evtQAFormPrompt(objBelriniaQAQnPrompt, et_txt.Text);
                };

                et_txt.TextChanged += TCCahngeHandler;

            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Exception caught in Answer Type......", AnsType, ex);
            }
        }

        /// <summary>
        /// Multi-line free-text answer, wired the same way as type 3 but on et_mline.
        /// </summary>
        private void AnsTypeFour()
        {
            try
            {
                view.FindViewById<EditText>(Resource.Id.et_multi_line).Visibility = ViewStates.Visible;
                // Detaching before the pre-fill keeps loading a saved answer from reporting it
                // back as a change.
                et_mline.TextChanged -= TCCahngeHandler;
                List<BelriniaQAAns> objBelriniaQAAns = Validation(objBelriniaQAQns.QnID);

                if (objBelriniaQAAns.ToList() != null && objBelriniaQAAns.ToList().Count > 0)
                {
                    et_mline.Text = objBelriniaQAAns.ToList()[0].Txt;
                    
                }
                TCCahngeHandler = (gsender, gevtarg) =>
                {
                    BelriniaQAQnPrompt objBelriniaQAQnPrompt = GetFirstOrDefault();
                    if (evtQAFormPrompt != null)
                        evtQAFormPrompt(objBelriniaQAQnPrompt, et_mline.Text);
                };

                et_mline.TextChanged += TCCahngeHandler;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Exception caught in Answer Type......", AnsType, ex);
            }
        }

        /// <summary>
        /// Shows the signature pad and, on a tap, passes the first prompt, the SignatureBytes
        /// string and the pad layout to evtViewQAFormSignature; no saved answer is loaded here.
        /// </summary>
        private void AnsTypeSeven()
        {
            String SignatureBytes = string.Empty;
            try
            {
                objImageView = new ImageView(context);
                signaturePad.Visibility = ViewStates.Visible;
                signaturePad.Click -= LinearClickHandler;
                // SignatureBytes is captured by this lambda and keeps its empty initial value in
                // the shown code.
                LinearClickHandler = (sender, evtarg) =>
                {
                    BelriniaQAQnPrompt objBelriniaQAQnPrompt = GetFirstOrDefault();

                    if (evtViewQAFormSignature != null)
                        evtViewQAFormSignature(objBelriniaQAQnPrompt, SignatureBytes, signaturePad);
                };

                signaturePad.Click += LinearClickHandler;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Exception caught in Answer Type......", AnsType, ex);
            }
        }

        /// <summary>
        /// Date-and-time answer: the saved text is split into a date box and a time box, and the
        /// button raises the lookup event for a new value.
        /// </summary>
        private void AnsTypeEight()
        {
            try
            {
                view.FindViewById<LinearLayout>(Resource.Id.linearLayout_spn_dttime).Visibility = ViewStates.Visible;

                btn_dttime.Click -= ButtonClickHandler;

                List<BelriniaQAAns> objBelriniaQAAns = Validation(objBelriniaQAQns.QnID);

                // Convert.ToDateTime parses with the current culture, and the parts are written as
                // "MM-dd-yy" and 24-hour "HH:mm". Text it cannot parse throws, which skips
                // attaching the button handler below.
                if (objBelriniaQAAns.ToList() != null && objBelriniaQAAns.ToList().Count > 0 && !string.IsNullOrEmpty(objBelriniaQAAns.ToList()[0].Txt))
                {
                    et_date.Text = Convert.ToDateTime(objBelriniaQAAns.ToList()[0].Txt).ToString("MM-dd-yy");
                    et_time.Text = Convert.ToDateTime(objBelriniaQAAns.ToList()[0].Txt).ToString("HH:mm");
                }

                // A click clears both boxes before raising the lookup, and it is the only path
                // that sets the static et_Time.
                ButtonClickHandler = (sender, evtarg) =>
                {
                    et_date.Text = "";
                    et_time.Text = "";
                    List<BelriniaQAQnPrompt> objBelriniaQAQnPrompt = GetQAPrompt();
                    editText = et_date;
                    editDescText = txt_codeDescription;
                    et_Time= et_time;

                    if (evtQAFormPromptLookUP != null)
                        evtQAFormPromptLookUP(objBelriniaQAQnPrompt, objBelriniaQAQns.AnsType, editText, editDescText, objBelriniaQAQns.IsAllowMultiple);
                };

                btn_dttime.Click += ButtonClickHandler;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Exception caught in Answer Type......", AnsType, ex);
            }
        }

        /// <summary>
        /// Date-only answer, with the saved text copied into et_dt unchanged and a button that
        /// clears it and raises the lookup event.
        /// </summary>
        private void AnsTypeNine()
        {
            try
            {
                view.FindViewById<LinearLayout>(Resource.Id.linearLayout_spn_dt).Visibility = ViewStates.Visible;

                btn_dt.Click -= ButtonClickHandler;
                List<BelriniaQAAns> objBelriniaQAAns = Validation(objBelriniaQAQns.QnID);

                if (objBelriniaQAAns.ToList() != null && objBelriniaQAAns.ToList().Count > 0)
                {
                    et_dt.Text = objBelriniaQAAns.ToList()[0].Txt;
                }
                // The lookup receives et_dt as editText and the shared description box as
                // editDescText; et_Time is left as the last type 8 form set it.
                ButtonClickHandler = (sender, evtarg) =>
                {
                    et_dt.Text = "";
                    List<BelriniaQAQnPrompt> objBelriniaQAQnPrompt = GetQAPrompt();
                    editText = et_dt;
                    editDescText = txt_codeDescription;

                    if (evtQAFormPromptLookUP != null)
                        evtQAFormPromptLookUP(objBelriniaQAQnPrompt, objBelriniaQAQns.AnsType, editText, editDescText, objBelriniaQAQns.IsAllowMultiple);
                };

                btn_dt.Click += ButtonClickHandler;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Exception caught in Answer Type......", AnsType, ex);
            }
        }

        /// <summary>
        /// Also used as its own answer type, and reached directly only for type 10.
        /// </summary>
        private void AnsTypeTen()
        {
            try
            {
                // Type 10 swaps which date layout is visible, then uses the same picker handler and
                // pre-fill as type 9.
                view.FindViewById<LinearLayout>(Resource.Id.linearLayout_edt_dt).Visibility = ViewStates.Gone;
                view.FindViewById<LinearLayout>(Resource.Id.linearLayout_spn_dt).Visibility = ViewStates.Visible;
                // This call shows linearLayout_spn_dt again and does all the pre-filling and
                // handler wiring.
                AnsTypeNine();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Exception caught in Answer Type......", AnsType, ex);
            }
        }

        /// <summary>
        /// Returns all prompts of the bound question in list order, or an empty list when it has
        /// none.
        /// </summary>
        List<BelriniaQAQnPrompt> GetQAPrompt()
        {
            return objTempBelriniaQAQnPrompt.Where(x => x.QnID == objBelriniaQAQns.QnID).ToList();
        }

        /// <summary>
        /// Returns the first prompt of the bound question, or null, which the handlers then pass on
        /// to their listeners.
        /// </summary>
        BelriniaQAQnPrompt GetFirstOrDefault()
        {
            return objTempBelriniaQAQnPrompt.Where(x => x.QnID == objBelriniaQAQns.QnID).FirstOrDefault();
        }

        /// <summary>
        /// Returns every saved answer for the given question id from the static answer list, in
        /// list order; the pre-fills read index 0, or every entry for multiple coded answers.
        /// </summary>
        List<BelriniaQAAns> Validation(long QnID)
        {
            return objBelriniaQAAnsList.objBelriniaQAAnsList.Where(x => x.QnID == QnID).ToList();
        }
        #endregion

    }
}
