using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml;
using System.Text;

using BelraBex;

namespace BelraBex {
    #region SavedPromptAnswer
    /// <summary>
    /// The server record exists only once GUID is non-empty. Until then, Delete and Retrieve do
    /// nothing, and Save creates the record.
    /// </summary>
    public class SavedPromptAnswer : IMOISavedPromptAnswer {
        public SavedPromptAnswer(EnumPromptAnswerReuse originalReuse) {
            _originalReuse = originalReuse;
        }

        //name accessor
        public string Name {
            get { return _name; }
            set { _name = value; }
        }

        //guid accessor
        public string GUID {
            get { return _guid; }
            set { _guid = value; }
        }

        //answer xml accessor
        public string AnswerXML {
            get { return _answerXML; }
            set { _answerXML = value; }
        }

        //save on execution accessor
        public bool SaveOnExecution {
            get { return _saveOnExecution; }
            set { _saveOnExecution = value; }
        }

        //reuse accessor
        public EnumPromptAnswerReuse Reuse {
            get { return _reuse; }
            set { _reuse = value; }
        }

        //original reuse accessor
        public EnumPromptAnswerReuse OriginalReuse {
            get { return _originalReuse; }
        }

        //prompt accessor
        public Prompt Prompt {
            get { return _prompt; }
            set { _prompt = value; }
        }

        //retrieve answer
        public void Retrieve() {
            // Command "1" retrieves the answer. On success the returned XML replaces _answerXML
            // and resets the prompt's default from its mi/pa node.
            if (_guid != null && _guid.Length > 0) {
                string manipulateXML = GenerateManipulateUserAnswerXML("1", false);
                if (manipulateXML != null) {
                    string retrievedXML;
                    if (Kernel.ManipulateUserAnswer(_prompt, manipulateXML, out retrievedXML)) {
                        _answerXML = retrievedXML;

                        XmlDocument answerXML = new XmlDocument();
                        // This throws if the server reports success but returns text that is not
                        // XML.
                        answerXML.LoadXml(_answerXML);

                        XmlNode paNode = answerXML.SelectSingleNode("./mi/pa");

                        //SaveUserAnswerStatus pa parameter is empty when prompt was saved and reused before.
                        XmlNode miNode = answerXML.SelectSingleNode(".");

                        _prompt.ResetDefaultAnswer(paNode, miNode);
                    }
                }
            }
        }

        //delete answer
        public bool Delete() {
            bool deleteOk = true;
            if (_guid != null && _guid.Length > 0) {
                string error;

                string manipulateXML = GenerateManipulateUserAnswerXML("3", false);
                if (manipulateXML != null) {
                    // A failure to build the request leaves deleteOk true, so Delete reports
                    // success without calling the server.
                    deleteOk = Kernel.ManipulateUserAnswer(_prompt, manipulateXML, out error);
                }
            }

            return deleteOk;
        }


        //rename answer
        public bool Rename(string newName) {
            bool retVal = true;

            //see if any prompt has the same server and object identifiers (or we are renaming ourselves)

            if (!_prompt.IsDuplicateSavedPromptAnswerName(this, newName)) {
                // The name is assigned before the server call, so a failed server rename still
                // leaves the new name in memory.
                _name = newName;
                if (_guid != null && _guid.Length > 0) {
                    string error;

                    string manipulateXML = GenerateManipulateUserAnswerXML("2", true);
                    if (manipulateXML != null) {
                        retVal = Kernel.ManipulateUserAnswer(_prompt, manipulateXML, out error);
                    }
                }
            } else {
                retVal = false;
            }

            return retVal;
        }

        //save the saved prompt answer; false when the request cannot be built or the server refuses it
        public bool Save() {
            string answerXML;
            bool saved = false;

            string manipulateXML = GenerateManipulateUserAnswerXML("2", true);
            if (manipulateXML != null) {
                // A GUID is picked up only when the reply text contains it.
                saved = Kernel.ManipulateUserAnswer(_prompt, manipulateXML, out answerXML);

                //get the answer xml should be like
                //<result><ui did="DSSHWXSNIUGZK4FZDJS5C21QQTZRZE"></ui></result>

                if (answerXML != null && answerXML.Length > 0) {
                    try {
                        if (answerXML.Contains("did=") && answerXML.Contains("n=")) {
                            // The GUID is the text between did=" and " n=. The 5 skips the
                            // six-character token minus its final quote... precisely, did=" is
                            // five characters, so the value starts just after the quote.
                            int startIndex = answerXML.IndexOf("did=\"") + 5;
                            int endIndex = answerXML.IndexOf("\" n=");
                            int length = endIndex - startIndex;

                            // Substring throws when the markers come in an unexpected order. That
                            // exception is logged and the existing GUID is kept.
                            _guid = answerXML.Substring(startIndex, length);
                        }
                    } catch (Exception exp) {
                        Logger.WriteLogEntry("Display", "Error", "BelraBex.SavedPromptAnswer.Save", _prompt.ObjectInstance.Guid, "Error parsing answer from ManipulateUserAnswer method: " + exp.Message);
                    }
                }
            }

            return saved;
        }
        #region Internal Methods
        /// <summary>
        /// Update this saved prompt answer metadata based on what the user selected on the save prompt answer dialog.
        /// 
        /// While updateing the saved prompt answer we have to check the original setting compare to what the user chose
        /// and possibly call Metadata to remove the saved prompt answer or may not call anything at all.
        /// 
        /// Exceptions to the behavior:
        /// Default -> No saved prompt answers
        /// Default and Close -> Default
        /// From List -> Default (Remove)
        /// From List -> Default and Close (Remove)
        /// From List -> From List (Nothing)
        /// </summary>
        internal void UpdateMetadata() {

            // Only restriction 1 takes the reuse-transition rules below. Any other value always
            // upserts.
            if (_prompt.SavedAnswersRestriction == 1) {

                if ((_originalReuse == EnumPromptAnswerReuse.PromptAnswerReuseDefault || _originalReuse == EnumPromptAnswerReuse.PromptAnswerReuseDefaultAndClose) &&
                    (_reuse == EnumPromptAnswerReuse.PromptAnswerReuseList)) {
                    // Going from default to list deletes the server record first, then Save
                    // upserts. The GUID is not cleared after the delete, so the upsert reuses it.
                    Delete();
                    Save();
                } else if (_originalReuse == EnumPromptAnswerReuse.PromptAnswerReuseList && _reuse == EnumPromptAnswerReuse.PromptAnswerReuseList) {
                    // No change act like nothing happened
                } else {
                    Save();
                }

            } else {
                //Save prompt answers restrictions does not allows saved answers the answer will be always new.
                Save();
            }
        }


        #endregion

        #region Private Methods
        /// <summary>
        /// Generate the retrieve, manipulate, upsert xml
        /// </summary>
        /// <param name="command">command 1=retrieve, 2=upsert, 3=delete</param>
        /// <param name="save">save true or false </param>
        /// <returns>XML as a string</returns>
        private string GenerateManipulateUserAnswerXML(string command, bool save) {
            // Commands are 1 = retrieve, 2 = upsert, 3 = delete. Only an upsert wraps the request
            // in user_answers and carries pa_reuse and the answer body.
            try {
                StringBuilder saveUserAnswerRequestXML = new StringBuilder();

                saveUserAnswerRequestXML.Append("<cmd>");
                saveUserAnswerRequestXML.Append(command);
                saveUserAnswerRequestXML.Append("</cmd>");

                if (save) {
                    saveUserAnswerRequestXML.Append("<user_answers>");
                }

                saveUserAnswerRequestXML.Append("<user_answer");

                if (_guid != null && _guid.Length > 0) {
                    // The did attribute is added only when a GUID exists, so an upsert without it
                    // creates a new saved answer.
                    saveUserAnswerRequestXML.Append(" did=\"").Append(_guid).Append("\"");
                }
                //replace all special chars
                string tempName= _name;
                if (tempName != null)
                {
                    // & must be replaced first. If it came after the others, the & inside &lt; and
                    // similar entities would be escaped a second time.
                    if (tempName.Contains("&"))
                    {
                        tempName = tempName.Replace("&", "&amp;");
                    }
                    if (tempName.Contains("\\"))
                    {
                        // Backslashes are doubled even though XML does not require it; the server
                        // reads the name with that convention.
                        tempName = tempName.Replace("\\", "\\\\");
                    }
                    if (tempName.Contains("<"))
                    {
                        tempName = tempName.Replace("<", "&lt;");
                    }
                    if (tempName.Contains(">"))
                    {
                        tempName = tempName.Replace(">", "&gt;");
                    }
                    if (tempName.Contains("\""))
                    {
                        tempName = tempName.Replace("\"", "&quot;");
                    }
                }

              

                // A null name appends nothing and produces n="".
                saveUserAnswerRequestXML.Append(" n=\"").Append(tempName).Append("\">");

                if (save) {
                    saveUserAnswerRequestXML.Append("<pa_reuse>");
                    // Every reuse value other than the two defaults, including list, is sent as 1.
                    switch (_reuse) {
                        case EnumPromptAnswerReuse.PromptAnswerReuseDefault:
                            saveUserAnswerRequestXML.Append("2");  //1= reuse for editor, 2=reuse default, 3=reuse default close editor
                            break;
                        case EnumPromptAnswerReuse.PromptAnswerReuseDefaultAndClose:
                            saveUserAnswerRequestXML.Append("3");
                            break;
                        default:
                            saveUserAnswerRequestXML.Append("1");
                            break;
                    }
                    saveUserAnswerRequestXML.Append("</pa_reuse>");

                    saveUserAnswerRequestXML.Append(GenerateAnswerXML());
                }

                saveUserAnswerRequestXML.Append("</user_answer>");
                if (save) {
                    saveUserAnswerRequestXML.Append("</user_answers>");
                }

                return saveUserAnswerRequestXML.ToString();
            } catch (Exception exp) {
                Logger.WriteLogEntry("Display", "Error", "BelraBex.SavedPromptAnswer.GenerateManipulateUserAnswerXML", _guid, exp.Message);
                return null;
            }
        }

        /// <summary>
        /// GenerateAnswerXML
        /// </summary>
        /// <returns>answer xml as a string</returns>
        private string GenerateAnswerXML() {
            XmlNode paNode = null;
            XmlAttribute attr;
            string paType = string.Empty;
            string refId = string.Empty;

            try {
                // An empty answer gives an empty body, and the upsert carries pa_reuse only.
                if (_answerXML == null || _answerXML.Length == 0) {
                    return string.Empty;
                }
                XmlDocument originalXML = new XmlDocument();
                originalXML.LoadXml(_answerXML);

                paNode = originalXML.SelectSingleNode("./mi/pa");

                // Answers already in mi/pa form, such as those returned by Retrieve, are passed
                // through unchanged.
                if (paNode != null) {
                    //answer xml is already in the expected format, return what we got.
                    return _answerXML;
                }

                XmlDocument newAnswerXML = new XmlDocument();
                //at this point we know that we should parse the answer xml.  First copy it
                XmlDocument tempDoc = new XmlDocument();
                tempDoc.LoadXml(_answerXML);

                XmlNode root = newAnswerXML.CreateNode(XmlNodeType.Element, "mi", null);
                newAnswerXML.AppendChild(root);

                XmlNode inRoot = newAnswerXML.CreateNode(XmlNodeType.Element, "in", null);
                root.AppendChild(inRoot);

                // Object entries from oi/mi/in are copied into the new mi/in. Type 59 entries are
                // left out, and the id of the last type 10 entry becomes rfd.
                XmlNodeList nl = tempDoc.SelectNodes("./oi/mi/in/oi");

                StringBuilder sb = new StringBuilder();

                for (int i = 0; i < nl.Count; i++) {
                    bool addToXML = true;

                    XmlNode node = nl.Item(i);

                    XmlNode type = node.Attributes.GetNamedItem("tp");
                    if (type != null && type.InnerText == "59") {
                        addToXML = false;  //prevent button_select nodes from getting added to answerXML; as this is what causes the multiselect problem.
                    } else if (type != null && type.InnerText == "10") {
                        // This throws if a type 10 node has no id attribute. The catch then
                        // returns the raw answer.
                        refId = node.Attributes.GetNamedItem("id").InnerText;
                    }

                    if (addToXML) {
                        sb.Append(node.OuterXml);
                    }
                }

                inRoot.InnerXml = sb.ToString();

                XmlNode newRoot = tempDoc.SelectSingleNode("./oi/mi/pif");
                if (newRoot != null) {
                    // If no pif node exists, pt stays an empty string.
                    paType = newRoot.Attributes.GetNamedItem("pt").InnerText;
                }

                XmlNode promptAnswerStatus = newAnswerXML.CreateNode(XmlNodeType.Element, "p", null);
                attr = newAnswerXML.CreateAttribute("pt");
                attr.Value = paType;
                promptAnswerStatus.Attributes.Append(attr);
                attr = newAnswerXML.CreateAttribute("rfd");
                attr.Value = refId;
                promptAnswerStatus.Attributes.Append(attr);
                promptAnswerStatus.InnerText = _prompt.Name;
                root.AppendChild(promptAnswerStatus);

                // Only the pa marked ia="1" is copied. If there is none, the result has no pa
                // element.
                XmlNode newPA = tempDoc.SelectSingleNode("./oi/mi/pif/pa[@ia=\"1\"]");
                if (newPA != null) {
                    paNode = newAnswerXML.CreateNode(XmlNodeType.Element, "pa", null);
                    paNode.InnerXml = newPA.InnerXml;
                    root.AppendChild(paNode);
                }


                return newAnswerXML.OuterXml;
            } catch (Exception e) {
                Logger.WriteLogEntry("Display", "Error", "BelraBex.SavedPromptAnswer.GenerateAnswerXML", _prompt.ObjectInstance.Guid, e.Message);
                // Any parse failure falls back to the unconverted answer XML, so the request still
                // carries some body.
                return _answerXML;
            }
        }
        #endregion
        #region Members
        private string _name;
        private string _guid;
        private string _answerXML;
        private bool _saveOnExecution;
        private EnumPromptAnswerReuse _reuse;
        private EnumPromptAnswerReuse _originalReuse;

        private Prompt _prompt; //not externally visible (only used internally)
        #endregion
    }
    #endregion

    [Guid("09C2CA01-C974-42d7-BD0E-936BAEFEB287"), ClassInterface(ClassInterfaceType.None)]

    #region SavedPromptAnswers
    public class SavedPromptAnswers : System.Collections.ArrayList, IMOISavedPromptAnswers {
        public void Add(SavedPromptAnswer theSavedAnswer) {
            base.Add(theSavedAnswer);
        }

        //removes the item at the supplied index
        public void Remove(int index) {
            // An index outside 0..Count-1 is ignored silently.
            if (( index <= ( Count - 1 ) ) && ( index >= 0 ))
            {
                base.RemoveAt(index);
            }
        }

        //returns the item at the supplied index
        public SavedPromptAnswer Item(int index) {
            return (SavedPromptAnswer)base[index];
        }

        //returns the item at the supplied index in an out parameter
        public void Item(int index, out SavedPromptAnswer savedPromptAnswer) {
            savedPromptAnswer = Item(index);
        }
    }
    #endregion
}
