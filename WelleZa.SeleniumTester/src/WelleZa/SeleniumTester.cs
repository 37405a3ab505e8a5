/*
 * Drives a browser through the Selenium remote-control client on behalf of a script runner.
 * Scripts pick a command by its position in the Actions enumeration, pass its arguments as an
 * array of strings, and get back a Result code plus an optional array of outputs. SetTrace must
 * run first, because Open, Execute and SetValuesArray all log through the stored trace. Open then
 * builds the client from positional settings and starts the session that Execute needs, and Close
 * or Abort stop and discard it. Execute checks each action's argument count, casts the arguments
 * to string and forwards the call. It wraps a single result in a one-element array, or copies an
 * array result through SetValuesArray. ActionCount, get_Actions and ActionDocumentation describe
 * the same enumeration, so a runner can list actions, names and signatures without opening a
 * session.
 */
using System;

using TestScriptRunnerLib;

namespace WelleZa
{
	/// <summary>
	/// Every member works through two fields: the session in myISelenium and the log sink in
	/// myTrace. At most one session is held at a time, and no member locks either field.
	/// </summary>
	internal class SeleniumTester : TestScriptRunnerLib.ITester2, TestScriptRunnerLib.ITester1, TestScriptRunnerLib.ITester
	{
	  /// <summary>
	  /// Null means no session is open. Only a successful Open sets it; Close, Abort and a failed
	  /// Start inside Open reset it to null. Execute checks it before every action. The Close
	  /// action and the ShutDownSeleniumServer action both leave it set.
	  /// </summary>
	  private Selenium.ISelenium myISelenium;
	  /// <summary>
	  /// Assigned only by SetTrace and never checked for null, so Open, Execute and SetValuesArray
	  /// throw NullReferenceException if SetTrace was never called. Abort, Close and the
	  /// documentation members do not log and work without it.
	  /// </summary>
	  private TestScriptRunnerLib.ITrace myTrace;

          /// <summary>
          /// Copies a library result into a fresh object[] so the caller always receives an object
          /// array, whatever element type the source had. An empty input gives an empty array.
          /// Every element is also written to the trace at severe level, so SetTrace must have been
          /// called first.
          /// </summary>
          private System.Array SetValuesArray(object[] val)
          {
             // Typed as System.Array so the result can go straight into Execute's out parameter
             // without a further cast.
             System.Array values;
             // Sized from val.Length before the loop, so a null val throws here; when called from
             // Execute that exception is caught and the action reports TestFailed. Because the
             // target is object[], an element of any type can be stored, and a string[] from the
             // library can be passed in through array covariance.
             values = new object[val.Length];
             // Index i runs from 0 to val.Length - 1, so a three-element input is copied and
             // logged at indexes 0, 1 and 2, in that order.
             for(int i=0;i<val.Length;i++)
             {
                 // Copies elements one by one, index to index. For example, an input of {"a","b"}
                 // yields an object[] of length 2 and logs "[0]a" and "[1]b".
                 values.SetValue(val.GetValue(i),i);
                 // String concatenation turns a null element into empty text, so a null at index 2
                 // is logged as just "[2]" and copied as null.
                 myTrace.Log(LoggingLevel.severe,"["+i+"]"+val.GetValue(i));
             }
             // The returned array is separate from val, so replacing an element in one does not
             // change the other.
             return values;
          }

               // Here is the list of member functions on interface ISelenium.
               private enum Actions : int
               {
                   /// <summary>
                   /// Each member's position is its action number, counted from 0, and scripts call
                   /// actions by that number. Inserting, removing or reordering members renumbers
                   /// every action after the change. Execute and ActionDocumentation both switch on
                   /// these values, so a new member needs a case in each.
                   /// </summary>
                   AddLocationStrategy = 0,
                   /// <summary>
                   /// AddScript is action 1. Each later member counts up by one from
                   /// AddLocationStrategy's explicit 0, with no gaps, so a member's number is its
                   /// position in this list.
                   /// </summary>
                   AddScript,
                   AddSelection,
                   AllowNativeXpath,
                   AltKeyDown,
                   AltKeyUp,
                   AnswerOnNextPrompt,
                   AssignId,
                   AttachFile,
                   CaptureEntirePageScreenshot,
                   CaptureEntirePageScreenshotToString,
                   CaptureScreenshot,
                   CaptureScreenshotToString,
                   Check,
                   ChooseCancelOnNextConfirmation,
                   ChooseOkOnNextConfirmation,
                   /// <summary>
                   /// Click is action 16, and ClickAt, ClickAndWait and ClickAtAndWait follow as
                   /// 17, 18 and 19. The two AndWait members have no single library call; Execute
                   /// builds each one from a click followed by a page-load wait.
                   /// </summary>
                   Click,
                   ClickAt,
                   ClickAndWait,
                   ClickAtAndWait,
                   /// <summary>
                   /// Action 20 closes a browser window through the library. It is distinct from
                   /// this class's Close method, which also stops the session and clears the field.
                   /// </summary>
                   Close,
                   ContextMenu,
                   ContextMenuAt,
                   ControlKeyDown,
                   ControlKeyUp,
                   CreateCookie,
                   DeleteAllVisibleCookies,
                   DeleteCookie,
                   DeselectPopUp,
                   DoubleClick,
                   DoubleClickAt,
                   DoubleClickAndWait,
                   DoubleClickAtAndWait,
                   /// <summary>
                   /// DragAndDrop is action 33 and Dragdrop is action 35. They are separate
                   /// members, and Execute forwards them to separate library methods that take the
                   /// same two strings.
                   /// </summary>
                   DragAndDrop,
                   DragAndDropToObject,
                   Dragdrop,
                   FireEvent,
                   Focus,
                   /// <summary>
                   /// GetAlert, action 38, begins the run of Get members up to GetXpathCount at 79.
                   /// Each of their Execute cases fills the values array.
                   /// </summary>
                   GetAlert,
                   GetAllButtons,
                   GetAllFields,
                   GetAllLinks,
                   GetAllWindowIds,
                   GetAllWindowNames,
                   GetAllWindowTitles,
                   GetAttribute,
                   GetAttributeFromAllWindows,
                   GetBodyText,
                   GetConfirmation,
                   GetCookie,
                   GetCookieByName,
                   GetCursorPosition,
                   GetElementHeight,
                   GetElementIndex,
                   GetElementPositionLeft,
                   GetElementPositionTop,
                   GetElementWidth,
                   GetEval,
                   GetExpression,
                   GetHtmlSource,
                   GetLocation,
                   GetMouseSpeed,
                   GetPrompt,
                   GetSelectedId,
                   GetSelectedIds,
                   GetSelectedIndex,
                   GetSelectedIndexes,
                   GetSelectedLabel,
                   GetSelectedLabels,
                   GetSelectedValue,
                   GetSelectedValues,
                   GetSelectOptions,
                   GetSpeed,
                   GetTable,
                   GetText,
                   /// <summary>
                   /// GetTitle is action 75 and GetValue is action 76. Unlike the other Get cases,
                   /// these two also write the value read back to the trace at information level.
                   /// </summary>
                   GetTitle,
                   GetValue,
                   GetWhetherThisFrameMatchFrameExpression,
                   GetWhetherThisWindowMatchWindowExpression,
                   GetXpathCount,
                   GoBack,
                   /// <summary>
                   /// Highlight is action 81. The Is members that follow, from IsAlertPresent at 83
                   /// to IsVisible at 93, each return a single boxed bool.
                   /// </summary>
                   Highlight,
                   IgnoreAttributesWithoutValue,
                   IsAlertPresent,
                   IsChecked,
                   IsConfirmationPresent,
                   IsCookiePresent,
                   IsEditable,
                   IsElementPresent,
                   IsOrdered,
                   IsPromptPresent,
                   IsSomethingSelected,
                   IsTextPresent,
                   IsVisible,
                   KeyDown,
                   KeyDownNative,
                   KeyPress,
                   KeyPressNative,
                   KeyUp,
                   KeyUpNative,
                   MetaKeyDown,
                   MetaKeyUp,
                   MouseDown,
                   MouseDownAt,
                   MouseDownRight,
                   MouseDownRightAt,
                   MouseMove,
                   MouseMoveAt,
                   MouseOut,
                   MouseOver,
                   MouseUp,
                   MouseUpAt,
                   MouseUpRight,
                   MouseUpRightAt,
                   /// <summary>
                   /// Open, action 114, points an existing session at a URL. It does not create a
                   /// session; only this class's Open method does that.
                   /// </summary>
                   Open,
                   OpenWindow,
                   Refresh,
                   RemoveAllSelections,
                   RemoveScript,
                   RemoveSelection,
                   RetrieveLastRemoteControlLogs,
                   Rollup,
                   RunScript,
                   Select,
                   SelectFrame,
                   SelectPopUp,
                   SelectWindow,
                   SetBrowserLogLevel,
                   SetContext,
                   SetCursorPosition,
                   SetExtensionJs,
                   SetMouseSpeed,
                   SetSpeed,
                   SetTimeout,
                   ShiftKeyDown,
                   ShiftKeyUp,
                   /// <summary>
                   /// ShutDownSeleniumServer is action 136, Type is 138 and WaitForPageToLoad is
                   /// 144. Scripts that store these numbers call a different action if any member
                   /// above them is inserted, removed or moved.
                   /// </summary>
                   ShutDownSeleniumServer,
                   Submit,
                   Type,
                   TypeKeys,
                   Uncheck,
                   UseXpathLibrary,
                   WaitForCondition,
                   WaitForFrameToLoad,
                   WaitForPageToLoad,
                   WaitForPopUp,
                   WindowFocus,
                   /// <summary>
                   /// WindowMaximize, action 147, is the last real action, so NumberOfActions takes
                   /// the value 148.
                   /// </summary>
                   WindowMaximize,
                   /// <summary>
                   /// Must stay last. Its value equals the count of real actions, and ActionCount
                   /// reports it, so callers may use action numbers 0 to NumberOfActions - 1.
                   /// </summary>
                   NumberOfActions
               }
               // Interface Tester

               // aborts the open session
               public void Abort()
               {
                   // Does nothing when no session is open, for example when Open was never called
                   // or Close already ran.
                   if (myISelenium != null)
                   {
                       // Closes the browser window before Stop ends the server-side session.
                       // Calling Stop first would leave Close with no session to act on.
                       myISelenium.Close();
                       // If Close throws, Stop never runs and the field is not cleared. The
                       // exception reaches the caller, and a later Close or Abort tries both calls
                       // again.
                       myISelenium.Stop();
                       // Clearing the field makes a second Abort or Close do nothing, and makes
                       // Execute report that no session is open.
                       myISelenium = null;
                   }
               }

               // returns how many actions the tester can perform
               public uint ActionCount
               {
                   // For this enumeration the cast yields 148, so valid action numbers are 0 to
                   // 147. Execute returns TestError for 148 itself, and ActionDocumentation throws
                   // for it.
                   get { return (uint)Actions.NumberOfActions; }
               }

               // Gives the documentation on a given action number
               public void ActionDocumentation(uint ActionNumber, out string Description, out System.Array inParameters, out System.Array outParameters)
               {
                   // The description is built from the enum name, so renaming a member changes the
                   // text shown to script authors.
                   Description = "See " + ((Actions)ActionNumber).ToString() + " on ISelenium interface";
                   // A null array means the action takes no inputs or produces no outputs. Cases
                   // that only break leave both arrays null.
                   inParameters = null;
                   // Out parameters must be assigned before the method returns, so both are
                   // cleared first. A case that sets only outParameters, such as GetAlert,
                   // therefore leaves inParameters null.
                   outParameters = null;

                   // The entries here must agree with the count checks and parameter order in
                   // Execute. Each string gives a type and a name in the order Execute reads them
                   // with GetValue.
                   switch ((Actions)ActionNumber)
                   {
                       // AddLocationStrategy, action 0, documents two inputs. Execute reads index
                       // 0 as strategyName and index 1 as functionDefinition, so the order of
                       // these strings is the order in which scripts must pass them.
                       case Actions.AddLocationStrategy : inParameters = new string[]{"string strategyName", "string functionDefinition"} ; break;
                       case Actions.AddScript : inParameters = new string[]{"string scriptContent", "string scriptTagId"} ; break;
                       case Actions.AddSelection : inParameters = new string[]{"string locator", "string optionLocator"} ; break;
                       case Actions.AllowNativeXpath : inParameters = new string[]{"string allow"} ; break;
                       // No inputs and no outputs, so both arrays stay null. Execute for
                       // AltKeyDown ignores any parameters it is given.
                       case Actions.AltKeyDown : break;
                       case Actions.AltKeyUp : break;
                       // One input and no outputs, matching Execute's minimum count of one for
                       // AnswerOnNextPrompt.
                       case Actions.AnswerOnNextPrompt : inParameters = new string[]{"string answer"} ; break;
                       case Actions.AssignId : inParameters = new string[]{"string locator", "string identifier" } ; break;
                       case Actions.AttachFile : inParameters = new string[]{"string fieldLocator", "string fileLocator"} ; break;
                       // Two inputs and no outputs. Execute requires both, so leaving out kwargs
                       // returns TestError, while an empty kwargs string is accepted.
                       case Actions.CaptureEntirePageScreenshot : inParameters = new string[]{"string filename", "string kwargs"}; break;
                       // Has both an input and an output. Execute returns the captured string as
                       // element 0 of a string array.
                       case Actions.CaptureEntirePageScreenshotToString : inParameters = new string[]{"string kwargs"}; outParameters = new string[]{"string"}  ; break;
                       case Actions.CaptureScreenshot : inParameters = new string[]{"string filename"} ; break;
                       // Output only. Because inParameters stays null, a runner learns that
                       // CaptureScreenshotToString takes no inputs, and Execute ignores any it
                       // receives.
                       case Actions.CaptureScreenshotToString: outParameters = new string[]{"string"}; break;
                       case Actions.Check : inParameters = new string[]{"string locator"} ; break;
                       case Actions.ChooseCancelOnNextConfirmation: break;
                       case Actions.ChooseOkOnNextConfirmation: break;
                       case Actions.Click : inParameters = new string[]{"string locator"} ; break;
                       // ClickAt documents the locator, then coordString, matching the GetValue(0)
                       // and GetValue(1) reads in Execute.
                       case Actions.ClickAt : inParameters = new string[]{"string locator" , "string coordString"} ; break;
                       // ClickAndWait documents only the locator. The 30000 millisecond wait that
                       // Execute adds is fixed and has no parameter here.
                       case Actions.ClickAndWait : inParameters = new string[]{"string locator"} ; break;
                       case Actions.ClickAtAndWait: inParameters = new string[]{"string locator", "string coordString" } ; break;
                       // Close as an action takes nothing. It closes the browser window without
                       // ending the session.
                       case Actions.Close: break;
                       case Actions.ContextMenu : inParameters = new string[]{"string locator"} ; break;
                       case Actions.ContextMenuAt : inParameters = new string[]{"string locator" , "string coordString"} ; break;
                       case Actions.ControlKeyDown: break;
                       case Actions.ControlKeyUp: break;
                       // Execute forwards both cookie strings unparsed, so their format is
                       // whatever the library accepts.
                       case Actions.CreateCookie : inParameters = new string[]{"string nameValuePair" , "string optionsString"} ; break;
                       case Actions.DeleteAllVisibleCookies: break;
                       // DeleteCookie needs two entries, while GetCookieByName and IsCookiePresent
                       // need only the name.
                       case Actions.DeleteCookie : inParameters = new string[]{"string name" , "string optionsString"} ; break;
                       case Actions.DeselectPopUp: break;
                       case Actions.DoubleClick : inParameters = new string[]{"string locator"} ; break;
                       case Actions.DoubleClickAt : inParameters = new string[]{"string locator" , "string coordString"} ; break;
                       case Actions.DoubleClickAndWait : inParameters = new string[]{"string locator"} ; break;
                       case Actions.DoubleClickAtAndWait : inParameters = new string[]{"string locator" , "string coordString"} ; break;

                       // DragAndDrop and Dragdrop below document the same pair of inputs, because
                       // Execute reads both actions the same way.
                       case Actions.DragAndDrop :
                                        inParameters = new string[] { "string locator" , "string movementsString"} ;
                                        break;
                       // Two locators: the element to drag first, then the destination, in the
                       // order Execute reads them.
                       case Actions.DragAndDropToObject : inParameters = new string[]{"string locatorOfObjectToBeDragged" , "string locatorOfDragDestinationObject"}; break;
                       case Actions.Dragdrop : inParameters = new string[]{"string locator" , "string movementsString"} ; break;
                       case Actions.FireEvent : inParameters = new string[]{"string locator" , "string eventName"} ; break;
                       case Actions.Focus : inParameters = new string[]{"string locator"} ; break;
                       // A single string output, which Execute boxes into a one-element object
                       // array.
                       case Actions.GetAlert : outParameters = new string[]{"string"} ; break;
                       // A variable-length output. Execute copies the library array through
                       // SetValuesArray, so the runner gets one object per element, possibly none.
                       case Actions.GetAllButtons : 
                            outParameters = new string[]{"string[] values"} ;
                            break;
                       case Actions.GetAllFields :
                            outParameters = new string[]{"string[] values"} ;
                            break;
                       case Actions.GetAllLinks :
                            outParameters = new string[]{"string[] values"} ;
                            break;
                       // The window lists follow the same path as the button, field and link
                       // lists: copied and logged element by element.
                       case Actions.GetAllWindowIds: outParameters = new string[]{"string[] values"} ; break;
                       case Actions.GetAllWindowNames: outParameters = new string[]{"string[] values"} ; break;
                       case Actions.GetAllWindowTitles: outParameters = new string[]{"string[] values"} ; break;
                       // One input and one output. Execute returns the attribute's value as
                       // element 0.
                       case Actions.GetAttribute: inParameters = new string[]{"string attributeLocator"} ; outParameters = new string[]{"string"} ; break;
                       // Array output, but unlike the other array outputs, Execute hands back the
                       // library's array directly instead of copying it.
                       case Actions.GetAttributeFromAllWindows: inParameters = new string[]{"string attributeName"} ; outParameters = new string[]{"string[]"} ; break;
                       case Actions.GetBodyText: outParameters = new string[]{"string"} ; break;
                       case Actions.GetConfirmation: outParameters = new string[]{"string"} ; break;
                       case Actions.GetCookie: outParameters = new string[]{"string"} ; break;
                       case Actions.GetCookieByName: inParameters = new string[]{"string name"} ; outParameters = new string[]{"string"} ; break;
                       // Outputs documented as int come back boxed at element 0 of an object
                       // array, as whatever numeric type the library method returns.
                       case Actions.GetCursorPosition: inParameters = new string[]{"string locator"} ; outParameters = new string[]{"int"} ; break;
                       case Actions.GetElementHeight: inParameters = new string[]{"string locator"} ; outParameters = new string[]{"int"} ; break;
                       case Actions.GetElementIndex: inParameters = new string[]{"string locator"} ; outParameters = new string[]{"int"} ; break;
                       case Actions.GetElementPositionLeft: inParameters = new string[]{"string locator"} ; outParameters = new string[]{"int"} ; break;
                       case Actions.GetElementPositionTop: inParameters = new string[]{"string locator"} ; outParameters = new string[]{"int"} ; break;
                       case Actions.GetElementWidth: inParameters = new string[]{"string locator"} ; outParameters = new string[]{"int"} ; break;
                       // GetEval takes the script text as its only input and returns the result of
                       // the evaluation as a string.
                       case Actions.GetEval: inParameters = new string[]{"string script"} ; outParameters = new string[]{"string"} ; break;
                       case Actions.GetExpression: inParameters = new string[]{"string expression"} ; outParameters = new string[]{"string"} ; break;
                       case Actions.GetHtmlSource: outParameters = new string[]{"string"} ; break;
                       case Actions.GetLocation: outParameters = new string[]{"string"} ; break;
                       // GetMouseSpeed has no input. Its output is documented as int and reaches
                       // the caller boxed.
                       case Actions.GetMouseSpeed: outParameters = new string[]{"int"} ; break;
                       case Actions.GetPrompt: outParameters = new string[]{"string"} ; break;
                       // The Get-selected actions all take a selectLocator. The singular forms
                       // return one value at element 0, and the plural forms return an array built
                       // by SetValuesArray.
                       case Actions.GetSelectedId : inParameters = new string[]{"string selectLocator"} ; outParameters = new string[]{"string"} ; break;
                       case Actions.GetSelectedIds: inParameters = new string[]{"string selectLocator"} ; outParameters = new string[]{"string[]"} ; break;
                       case Actions.GetSelectedIndex : inParameters = new string[]{"string selectLocator"} ; outParameters = new string[]{"string"} ; break;
                       case Actions.GetSelectedIndexes : inParameters = new string[]{"string selectLocator"} ; outParameters = new string[]{"string[]"} ; break;
                       case Actions.GetSelectedLabel : inParameters = new string[]{"string selectLocator"} ; outParameters = new string[]{"string"} ; break;
                       case Actions.GetSelectedLabels : inParameters = new string[]{"string selectLocator"} ; outParameters = new string[]{"string[]"} ; break;
                       case Actions.GetSelectedValue : inParameters = new string[]{"string selectLocator"} ; outParameters = new string[]{"string"} ; break;
                       case Actions.GetSelectedValues : inParameters = new string[]{"string selectLocator"} ; outParameters = new string[]{"string[]"} ; break;
                       case Actions.GetSelectOptions : inParameters = new string[]{"string selectLocator"} ; outParameters = new string[]{"string[]"} ; break;
                       // GetSpeed takes nothing and returns one value at element 0.
                       case Actions.GetSpeed : outParameters = new string[]{"string"} ; break;
                       case Actions.GetTable: inParameters = new string[]{"string tableCellAddress"}; outParameters = new string[]{"string"} ; break;
                       case Actions.GetText: inParameters = new string[]{"string locator"} ; outParameters = new string[]{"string"} ; break;
                       // GetTitle has no input. Execute also logs the title it reads.
                       case Actions.GetTitle : outParameters = new string[]{"string title"} ; break;
                       // GetValue takes one locator. Execute logs both the locator and the value
                       // it reads back.
                       case Actions.GetValue: inParameters = new string[]{"string locator"} ; outParameters = new string[]{"string value"} ; break;
                       // Two string inputs and one bool output, which Execute boxes at element 0.
                       case Actions.GetWhetherThisFrameMatchFrameExpression: inParameters = new string[]{"string currentFrameString" , "string target"} ; outParameters = new string[]{"bool"} ; break;
                       case Actions.GetWhetherThisWindowMatchWindowExpression: inParameters = new string[]{"string currentWindowString" , "string target"} ; outParameters = new string[]{"bool"} ; break;
                       // GetXpathCount takes one XPath string, and its count comes back boxed.
                       case Actions.GetXpathCount: inParameters = new string[]{"string xpath"} ; outParameters = new string[]{"int"} ; break;
                       // GoBack takes and returns nothing.
                       case Actions.GoBack: break;
                       case Actions.Highlight : inParameters = new string[]{"string locator"} ; break;
                       case Actions.IgnoreAttributesWithoutValue: inParameters = new string[]{"string ignore"} ; break;
                       // The bool outputs of the Is actions only report page state. A false value
                       // still comes with TestPassed.
                       case Actions.IsAlertPresent : outParameters = new string[]{"bool"} ; break;
                       case Actions.IsChecked : inParameters = new string[]{"string locator"} ; outParameters = new string[]{"bool"} ; break;
                       case Actions.IsConfirmationPresent: outParameters = new string[]{"bool"}; break;
                       case Actions.IsCookiePresent: inParameters = new string[]{"string name"} ; outParameters = new string[]{"bool"} ; break;
                       case Actions.IsEditable: inParameters = new string[]{"string locator"} ; outParameters = new string[]{"bool"} ; break;
                       case Actions.IsElementPresent : inParameters = new string[]{"string locator"} ; outParameters = new string[]{"bool"} ; break;
                       // IsOrdered compares two locators, which Execute reads in this order.
                       case Actions.IsOrdered : inParameters = new string[]{"string locator1" , "string locator2"} ; outParameters = new string[]{"bool"} ; break;
                       case Actions.IsPromptPresent: outParameters = new string[]{"bool"}; break;
                       case Actions.IsSomethingSelected: inParameters = new string[]{"string selectLocator"} ; outParameters = new string[]{"bool"} ; break;
                       case Actions.IsTextPresent : inParameters = new string[]{"string pattern"} ; outParameters = new string[]{"bool"} ; break;
                       case Actions.IsVisible : inParameters = new string[]{"string locator"} ; outParameters = new string[]{"bool"} ; break;
                       // The key actions that have a locator take it first and the key sequence
                       // second.
                       case Actions.KeyDown : inParameters = new string[]{"string locator" , "string keySequence"} ; break;
                       // The native key actions take only a keycode string.
                       case Actions.KeyDownNative : inParameters = new string[]{"string keycode"} ; break;
                       case Actions.KeyPress: inParameters = new string[]{"string locator" , "string keySequence"} ; break;
                       case Actions.KeyPressNative : inParameters = new string[]{"string keycode"} ; break;
                       case Actions.KeyUp: inParameters = new string[]{"string locator" , "string keySequence"} ; break;
                       case Actions.KeyUpNative : inParameters = new string[]{"string keycode"} ; break;
                       case Actions.MetaKeyDown: break;
                       case Actions.MetaKeyUp: break;
                       // The mouse actions without coordinates take one locator; each At variant
                       // adds coordString as a second input.
                       case Actions.MouseDown : inParameters = new string[]{"string locator"} ; break;
                       case Actions.MouseDownAt : inParameters = new string[]{"string locator" , "string coordString"} ; break;
                       case Actions.MouseDownRight : inParameters = new string[]{"string locator"} ; break;
                       case Actions.MouseDownRightAt : inParameters = new string[]{"string locator" , "string coordString"} ; break;
                       case Actions.MouseMove : inParameters = new string[]{"string locator"} ; break;
                       case Actions.MouseMoveAt : inParameters = new string[]{"string locator" , "string coordString"} ; break;
                       case Actions.MouseOut : inParameters = new string[]{"string locator"} ; break;
                       case Actions.MouseOver : inParameters = new string[]{"string locator"} ; break;
                       case Actions.MouseUp : inParameters = new string[]{"string locator"} ; break;
                       case Actions.MouseUpAt : inParameters = new string[]{"string locator" , "string coordString"} ; break;
                       case Actions.MouseUpRight : inParameters = new string[]{"string locator"} ; break;
                       case Actions.MouseUpRightAt : inParameters = new string[]{"string locator" , "string coordString"} ; break;
                       // The single url input of the Open action moves the running session to a
                       // page. Session settings are described by ConstructorDocumentation instead.
                       case Actions.Open : inParameters = new string[]{"string url"} ; break;
                       // OpenWindow takes the url first and the windowID second.
                       case Actions.OpenWindow : inParameters = new string[]{"string url" , "string windowID"} ; break;
                       case Actions.Refresh: break;
                       case Actions.RemoveAllSelections: inParameters = new string[]{"string locator"} ; break;
                       case Actions.RemoveScript: inParameters = new string[]{"string scriptTagId"} ; break;
                       case Actions.RemoveSelection: inParameters = new string[]{"string locator" , "string optionLocator"} ; break;
                       // Output only: the logs come back as one string at element 0.
                       case Actions.RetrieveLastRemoteControlLogs : outParameters = new string[]{"string" }; break;
                       // Rollup takes a name and a kwargs string, and Execute forwards both as
                       // they are.
                       case Actions.Rollup : inParameters = new string[]{"string rollupName" , "string kwargs"} ; break;
                       case Actions.RunScript: inParameters = new string[]{"string script"} ; break;
                       case Actions.Select: inParameters = new string[]{"string selectLocator" , "string optionLocator"} ; break;
                       case Actions.SelectFrame: inParameters = new string[]{"string locator"} ; break;
                       case Actions.SelectPopUp: inParameters = new string[]{"string windowID"} ; break;
                       case Actions.SelectWindow: inParameters = new string[]{"string windowID"} ; break;
                       case Actions.SetBrowserLogLevel: inParameters = new string[]{"string logLevel"} ; break;
                       case Actions.SetContext: inParameters = new string[]{"string context"} ; break;
                       case Actions.SetCursorPosition : inParameters = new string[]{"string locator" , "string position"} ; break;
                       case Actions.SetExtensionJs: inParameters = new string[]{"string extensionJs"} ; break;
                       // SetMouseSpeed takes its pixel count as a string, and Execute does not
                       // convert it.
                       case Actions.SetMouseSpeed : inParameters = new string[]{"string pixels"} ; break;
                       case Actions.SetSpeed : inParameters = new string[]{"string value"} ; break;
                       // SetTimeout's value is a string, like every timeout input in this table.
                       case Actions.SetTimeout: inParameters = new string[]{"string timeout"} ; break;
                       case Actions.ShiftKeyDown: break;
                       case Actions.ShiftKeyUp: break;
                       // ShutDownSeleniumServer takes nothing. Running it ends the remote server,
                       // not just the window.
                       case Actions.ShutDownSeleniumServer: break;
                       case Actions.Submit: inParameters = new string[]{"string formLocator"} ; break;
                       // Type and TypeKeys share the same inputs: the locator, then the value.
                       case Actions.Type : inParameters = new string[]{"string locator" , "string value"} ; break;
                       case Actions.TypeKeys : inParameters = new string[]{"string locator" , "string value"} ; break;
                       case Actions.Uncheck : inParameters = new string[]{"string locator"} ; break;
                       case Actions.UseXpathLibrary : inParameters = new string[]{"string libraryName"} ; break;
                       // Timeouts are the second input of the two-input wait actions and the only
                       // input of WaitForPageToLoad.
                       case Actions.WaitForCondition: inParameters = new string[]{"string script" , "string timeout"} ; break;
                       case Actions.WaitForFrameToLoad : inParameters = new string[]{"string frameAddress" , "string timeout"} ; break;
                       case Actions.WaitForPageToLoad: inParameters = new string[]{"string timeout"} ; break;
                       case Actions.WaitForPopUp : inParameters = new string[]{"string windowID" , "string timeout"} ; break;
                       case Actions.WindowFocus: break;
                       // WindowMaximize is the last documented action. The default case that
                       // follows also catches NumberOfActions itself.
                       case Actions.WindowMaximize: break;
	                // Unlike Execute, which returns TestError for an unknown number, documentation
	                // requests for an unknown number throw an exception to the caller.
	                default: throw new Exception("The ActionNumber " + ActionNumber + " is invalid.");
                   }

               }

               // closes the tester
               public bool Close()
               {
                   // Safe to call when no session is open; in that case only the field is reset.
                   if (myISelenium != null)
                   {
                       // Same order as Abort: the window is closed before the session is stopped.
                       myISelenium.Close();
                       // If Stop throws after Close succeeded, the next line is skipped and the
                       // field still refers to the stopped session.
                       myISelenium.Stop();
                   }
                   // Cleared whether or not a session existed, so Execute returns TestError
                   // afterwards until Open succeeds again.
                   myISelenium = null;
                   // Always reports success. Exceptions from Close or Stop are not caught here and
                   // reach the caller instead.
                   return true;

               }
               // execute a test action
               public Result Execute(uint ActionNumber, System.Array parameters,out System.Array values)
               {
                   // Joins the parameters with commas for the start-of-action log line, so three
                   // parameters x, y and z appear as "x,y,z". The parameters array must not be
                   // null, because this loop runs before the try block and before the session
                   // check.
                   string ps ="";
                   int i;
                   // For parameters {"a","b","c"} and action 16, the loop runs three times and
                   // builds "a,b,c", so the trace reads "Action: Click(a,b,c) start".
                   for(i=0;i<parameters.Length;i++)
                   {
                       // The comma is added only before elements after the first, so one parameter
                       // produces no comma and an empty array produces "()".
                       if(i!=0) ps+=",";
                       // GetValue returns object, and concatenation calls its ToString, so a boxed
                       // 5 appears as 5 and a null element adds nothing.
                       ps+=parameters.GetValue(i);
                   }
                   // A number outside the enum is cast without complaint. ToString then yields the
                   // bare number, and the switch below reaches its default case.
                   myTrace.Log(LoggingLevel.severe,"Action: "+((Actions)ActionNumber).ToString()+"("+ps+") start");
                   // Stays null for actions that return nothing and on every error path, so the
                   // caller must not assume an output array exists.
                   values=null;

                   // Without an open session, no action is attempted and the result is TestError
                   // rather than TestFailed.
                   if (myISelenium != null)
                   {
		    // Any exception thrown by the library inside this block becomes TestFailed. That
		    // includes an InvalidCastException from a parameter that is not a string. Too few
		    // parameters is caught earlier and reported as TestError, so a bad argument count and
		    // a failing browser command can be told apart.
		    try
		    {
                       // Every case below ends in a return, so no case falls through. Because of
                       // the cast from uint, a number such as 500 reaches the default case rather
                       // than failing earlier.
                       switch ((Actions)ActionNumber)
                       {
                           case Actions.AddLocationStrategy:
                               // Only the minimum count is checked. Extra parameters are accepted
                               // and ignored, and the same holds for every case below.
                               if (parameters.Length >= 2)
                               {
                                   // A null element passes the string cast unchanged and is
                                   // forwarded to the library as null. Only the array length is
                                   // checked here, never the values.
                                   string strategyName = (string)parameters.GetValue(0);
                                   string functionDefinition = (string)parameters.GetValue(1);

                                   // Any exception from the library jumps to the catch below, so
                                   // TestPassed on the next line means the call returned normally.
                                   myISelenium.AddLocationStrategy(strategyName, functionDefinition);
                                   return Result.TestPassed;
                               }
                               // Logged at severe level so the trace shows why the action was not
                               // attempted; values keeps the null set before the session check.
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           // Action 1 follows the same pattern: at least two parameters, both read
                           // as strings.
                           case Actions.AddScript:
                               if (parameters.Length >= 2)
                               {
                                   string scriptContent = (string)parameters.GetValue(0);
                                   string scriptTagId = (string)parameters.GetValue(1);

                                   myISelenium.AddScript(scriptContent, scriptTagId);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           // AddSelection reads the locator at index 0 and optionLocator at index
                           // 1. A one-element array logs the expected shape and returns TestError.
                           case Actions.AddSelection:
                               if (parameters.Length >= 2)
                               {
                                   string locator = (string)parameters.GetValue(0);
                                   string optionLocator = (string)parameters.GetValue(1);

                                   myISelenium.AddSelection(locator, optionLocator);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           // The flag travels as text. Execute does no bool conversion, so
                           // whatever string the script passes reaches the library unchanged.
                           case Actions.AllowNativeXpath:
                               if (parameters.Length >= 1)
                               {
                                   string allow = (string)parameters.GetValue(0);

                                   myISelenium.AllowNativeXpath(allow);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // The parameterless actions do not look at the array. Extra entries
                           // such as {"x"} appear in the start line and are otherwise ignored.
                           case Actions.AltKeyDown:
                               myISelenium.AltKeyDown();
                               return Result.TestPassed;
                           case Actions.AltKeyUp:
                               myISelenium.AltKeyUp();
                               return Result.TestPassed;
                           // Needs one parameter. An empty array returns TestError, and the
                           // library is not called.
                           case Actions.AnswerOnNextPrompt:
                               if (parameters.Length >= 1)
                               {
                                   string answer = (string)parameters.GetValue(0);

                                   myISelenium.AnswerOnNextPrompt(answer);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // AssignId reads the locator first and the identifier second, and both
                           // are required.
                           case Actions.AssignId:
                               if (parameters.Length >= 2)
                               {
                                   string locator = (string)parameters.GetValue(0);
                                   string identifier = (string)parameters.GetValue(1);

                                   myISelenium.AssignId(locator, identifier);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           // AttachFile forwards both strings unchanged; this code does not check
                           // that the file exists.
                           case Actions.AttachFile:
                               if (parameters.Length >= 2)
                               {
                                   string fieldLocator = (string)parameters.GetValue(0);
                                   string fileLocator = (string)parameters.GetValue(1);

                                   myISelenium.AttachFile(fieldLocator, fileLocator);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           // Both filename and kwargs must be present in the array. An empty
                           // kwargs string counts as present, because only Length is checked.
                           case Actions.CaptureEntirePageScreenshot:
                               if (parameters.Length >= 2)
                               {
                                   string filename = (string)parameters.GetValue(0);
                                   string kwargs = (string)parameters.GetValue(1);

                                   myISelenium.CaptureEntirePageScreenshot(filename, kwargs);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           case Actions.CaptureEntirePageScreenshotToString :
                               // One parameter is required. Passing none returns TestError before
                               // any capture is attempted.
                               if (parameters.Length >= 1)
                               {
                                   string kwargs = (string)parameters.GetValue(0);

                                   // The result is wrapped in a one-element string array, so the
                                   // caller reads it at index 0.
                                   values = new string[] { myISelenium.CaptureEntirePageScreenshotToString(kwargs)};
                                   // values holds a string[] here, while most single results go
                                   // into an object[]. A caller reading element 0 gets the same
                                   // value either way.
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // Saves to a filename supplied by the script, which this code passes
                           // through without checking.
                           case Actions.CaptureScreenshot:
                               if (parameters.Length >= 1)
                               {
                                   string filename = (string)parameters.GetValue(0);

                                   myISelenium.CaptureScreenshot(filename);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.CaptureScreenshotToString:
                                   // Takes no input, so any parameters passed are ignored.
                                   values = new string[] { myISelenium.CaptureScreenshotToString()} ;
                                   return Result.TestPassed;
                           case Actions.Check:
                               if (parameters.Length >= 1)
                               {
                                   string locator = (string)parameters.GetValue(0);

                                   myISelenium.Check(locator);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // No parameters are checked. TestPassed here only means the library
                           // call returned without throwing.
                           case Actions.ChooseCancelOnNextConfirmation:
                               myISelenium.ChooseCancelOnNextConfirmation();
                               return Result.TestPassed;
                           case Actions.ChooseOkOnNextConfirmation:
                               myISelenium.ChooseOkOnNextConfirmation();
                               return Result.TestPassed;
                           // Action 16 is the simplest one-locator case: at least one parameter,
                           // read as a string and forwarded to the library.
                           case Actions.Click :
                               if (parameters.Length >= 1)
                               {
                                   string locator = (string)parameters.GetValue(0);

                                   myISelenium.Click(locator);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // ClickAt needs the locator and coordString, and the coordinate text is
                           // passed as it is.
                           case Actions.ClickAt:
                               if (parameters.Length >= 2)
                               {
                                   string locator = (string)parameters.GetValue(0);
                                   string coordString = (string)parameters.GetValue(1);

                                   myISelenium.ClickAt(locator, coordString);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           // Action 18 is built here from two library calls; no single library
                           // method stands behind it.
                           case Actions.ClickAndWait:
                               if (parameters.Length >= 1)
                               {
                                   string locator = (string)parameters.GetValue(0);

                                   // The click and the page-load wait are separate server calls
                                   // made in order. If the wait times out, the click has already
                                   // happened and the exception turns the result into TestFailed.
                                   myISelenium.Click(locator);
                                   // The timeout is passed as a string holding milliseconds, as
                                   // the library's wait methods expect.
                                   myISelenium.WaitForPageToLoad("30000");
                                   // Reached only when both the click and the wait returned. An
                                   // exception from either one skips this line and gives
                                   // TestFailed.
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // Action 19 works like ClickAndWait but with coordinates, so it needs
                           // two parameters.
                           case Actions.ClickAtAndWait:
                               if (parameters.Length >= 2)
                               {
                                   string locator = (string)parameters.GetValue(0);
                                   string coordString = (string)parameters.GetValue(1);

                                   myISelenium.ClickAt(locator, coordString);
                                   // All AndWait cases wait with the same millisecond value.
                                   // Changing any of these strings changes how long a slow page
                                   // may take before the action reports TestFailed.
                                   myISelenium.WaitForPageToLoad("30000");
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           case Actions.Close:
                               // Closes only the current browser window. The session object is
                               // kept, so later actions still pass the session check even when no
                               // window remains.
                               myISelenium.Close();
                               return Result.TestPassed;
                           // ContextMenu takes one locator.
                           case Actions.ContextMenu:
                               if (parameters.Length >= 1)
                               {
                                   string locator = (string)parameters.GetValue(0);

                                   myISelenium.ContextMenu(locator);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.ContextMenuAt:
                               if (parameters.Length >= 2)
                               {
                                   string locator = (string)parameters.GetValue(0);
                                   string coordString = (string)parameters.GetValue(1);

                                   myISelenium.ContextMenuAt(locator, coordString);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           // The modifier key actions take no parameters and do not look at the
                           // array.
                           case Actions.ControlKeyDown:
                               myISelenium.ControlKeyDown();
                               return Result.TestPassed;
                           case Actions.ControlKeyUp:
                               myISelenium.ControlKeyUp();
                               return Result.TestPassed;
                           // CreateCookie needs both nameValuePair and optionsString, even when
                           // the options are empty text.
                           case Actions.CreateCookie:
                               if (parameters.Length >= 2)
                               {
                                   string nameValuePair = (string)parameters.GetValue(0);
                                   string optionsString = (string)parameters.GetValue(1);

                                   myISelenium.CreateCookie(nameValuePair, optionsString);
                                   return Result.TestPassed;                               
                               }                               
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           case Actions.DeleteAllVisibleCookies:
                               myISelenium.DeleteAllVisibleCookies();
                               return Result.TestPassed;
                           // DeleteCookie needs two parameters where GetCookieByName needs one, so
                           // a {"name"} array on its own returns TestError here.
                           case Actions.DeleteCookie:
                               if (parameters.Length >= 2)
                               {
                                   string name = (string)parameters.GetValue(0);
                                   string optionString = (string)parameters.GetValue(1);

                                   myISelenium.DeleteCookie(name, optionString);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           // DeselectPopUp takes nothing.
                           case Actions.DeselectPopUp:
                               myISelenium.DeselectPopUp();
                               return Result.TestPassed;
                           case Actions.DoubleClick:
                               if (parameters.Length >= 1)
                               {
                                   string locator = (string)parameters.GetValue(0);

                                   myISelenium.DoubleClick(locator);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.DoubleClickAt:
                               if (parameters.Length >= 2)
                               {
                                   string locator = (string)parameters.GetValue(0);
                                   string coordString = (string)parameters.GetValue(1);

                                   myISelenium.DoubleClickAt(locator, coordString);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           // Action 31 pairs DoubleClick with the same fixed 30000 millisecond
                           // page-load wait as the other AndWait cases.
                           case Actions.DoubleClickAndWait :
                               if (parameters.Length >= 1)
                               {
                                   string locator = (string)parameters.GetValue(0);

                                   myISelenium.DoubleClick(locator);
                                   myISelenium.WaitForPageToLoad("30000");
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // Action 32 adds coordinates, so it needs two parameters before it
                           // clicks and waits.
                           case Actions.DoubleClickAtAndWait :
                               if (parameters.Length >= 2)
                               {
                                   string locator = (string)parameters.GetValue(0);
                                   string coordString = (string)parameters.GetValue(1);

                                   myISelenium.DoubleClickAt(locator, coordString);
                                   myISelenium.WaitForPageToLoad("30000");
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           // DragAndDrop, action 33, forwards the locator and the movement string.
                           case Actions.DragAndDrop:
                               if (parameters.Length >= 2)
                               {
                                   string locator = (string)parameters.GetValue(0);
                                   string movementsString = (string)parameters.GetValue(1);

                                   myISelenium.DragAndDrop(locator, movementsString);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           // DragAndDropToObject needs both locators: first the object to drag,
                           // then the destination.
                           case Actions.DragAndDropToObject:
                               if (parameters.Length >= 2)
                               {
                                   string locatorOfObjectToBeDragged = (string)parameters.GetValue(0);
                                   string locatorOfDragDestinationObject = (string)parameters.GetValue(1);

                                   myISelenium.DragAndDropToObject(locatorOfObjectToBeDragged, locatorOfDragDestinationObject);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           // Dragdrop, action 35, reads the same two strings as DragAndDrop but
                           // calls the library's separate Dragdrop method.
                           case Actions.Dragdrop:
                               if (parameters.Length >= 2)
                               {
                                   string locator = (string)parameters.GetValue(0);
                                   string movementsString = (string)parameters.GetValue(1);

                                   myISelenium.Dragdrop(locator, movementsString);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           // FireEvent forwards the event name as text, without checking it.
                           case Actions.FireEvent:
                               if (parameters.Length >= 2)
                               {
                                   string locator = (string)parameters.GetValue(0);
                                   string eventName = (string)parameters.GetValue(1);

                                   myISelenium.FireEvent(locator, eventName);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           // Focus takes one locator.
                           case Actions.Focus:
                               if (parameters.Length >= 1)
                               {
                                   string locator = (string)parameters.GetValue(0);

                                   myISelenium.Focus(locator);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.GetAlert:
                               // Single results are boxed into a one-element object array, so
                               // strings, ints and bools all come back at index 0.
                               values = new object[] { myISelenium.GetAlert()} ;
                               return Result.TestPassed;
                           case Actions.GetAllButtons:
                               // Array results go through SetValuesArray, so each element is
                               // logged and the caller gets one value per element.
                               values = SetValuesArray(myISelenium.GetAllButtons());
                               return Result.TestPassed;
                           case Actions.GetAllFields:
                               // Same path as GetAllButtons: an empty library result gives an
                               // empty values array with TestPassed, not null.
                               values = SetValuesArray(myISelenium.GetAllFields());
                               return Result.TestPassed;
                           case Actions.GetAllLinks:
                               values = SetValuesArray(myISelenium.GetAllLinks());
                               return Result.TestPassed;
                           case Actions.GetAllWindowIds:
                               values = SetValuesArray(myISelenium.GetAllWindowIds());
                               return Result.TestPassed;
                           case Actions.GetAllWindowNames:
                               values = SetValuesArray(myISelenium.GetAllWindowNames());
                               return Result.TestPassed;
                           case Actions.GetAllWindowTitles:
                               values = SetValuesArray(myISelenium.GetAllWindowTitles());
                               return Result.TestPassed;
                           // GetAttribute needs the single attributeLocator and returns the
                           // library's string at element 0.
                           case Actions.GetAttribute:
                               if (parameters.Length >= 1)
                               {
                                   string attributeLocator = (string)parameters.GetValue(0);

                                   values = new object[]{myISelenium.GetAttribute(attributeLocator)} ;
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.GetAttributeFromAllWindows:
                               if (parameters.Length >= 1)
                               {
                                   string attributeName = (string)parameters.GetValue(0);

                                   // Returns the library's array directly, without the copy and
                                   // logging that SetValuesArray performs.
                                   values = myISelenium.GetAttributeFromAllWindows(attributeName);
                                   // With no copy made, a null from the library becomes a null
                                   // values array with TestPassed. In the SetValuesArray cases, a
                                   // null result throws instead and gives TestFailed.
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // Page-wide reads such as GetBodyText, GetConfirmation and GetCookie
                           // take no parameters and return one value at element 0.
                           case Actions.GetBodyText:
                               values = new object[] { myISelenium.GetBodyText()} ;
                               return Result.TestPassed;
                           case Actions.GetConfirmation:
                               values = new object[] { myISelenium.GetConfirmation()} ;
                               return Result.TestPassed;
                           case Actions.GetCookie :
                               values = new object[] { myISelenium.GetCookie()} ;
                               return Result.TestPassed;
                           // GetCookieByName needs the cookie name, and the value comes back at
                           // element 0.
                           case Actions.GetCookieByName:
                               if (parameters.Length >= 1)
                               {
                                   string name = (string)parameters.GetValue(0);

                                   values = new object[] { myISelenium.GetCookieByName(name)} ;
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // GetCursorPosition and the element size and position reads below share
                           // one shape: one locator in, one boxed number out.
                           case Actions.GetCursorPosition:
                               if (parameters.Length >= 1)
                               {
                                   string locator = (string)parameters.GetValue(0);

                                   values = new object[]{myISelenium.GetCursorPosition(locator)} ;
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.GetElementHeight:
                               if (parameters.Length >= 1)
                               {
                                   string locator = (string)parameters.GetValue(0);

                                   values = new object[]{myISelenium.GetElementHeight(locator)} ;
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.GetElementIndex:
                               if (parameters.Length >= 1)
                               {
                                   string locator = (string)parameters.GetValue(0);

                                   values = new object[]{myISelenium.GetElementIndex(locator)} ;
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.GetElementPositionLeft:
                               if (parameters.Length >= 1)
                               {
                                   string locator = (string)parameters.GetValue(0);

                                   values = new object[]{myISelenium.GetElementPositionLeft(locator)} ;
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.GetElementPositionTop:
                               if (parameters.Length >= 1)
                               {
                                   string locator = (string)parameters.GetValue(0);

                                   values = new object[]{myISelenium.GetElementPositionTop(locator)} ;
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.GetElementWidth:
                               if (parameters.Length >= 1)
                               {
                                   string locator = (string)parameters.GetValue(0);

                                   values = new object[]{myISelenium.GetElementWidth(locator)} ;
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // GetEval forwards the script text unchanged and returns its result at
                           // element 0.
                           case Actions.GetEval:
                               if (parameters.Length >= 1)
                               {
                                   string script = (string)parameters.GetValue(0);

                                   values = new object[]{myISelenium.GetEval(script)} ;
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // GetExpression takes one expression string and returns the result at
                           // element 0.
                           case Actions.GetExpression:    
                               if (parameters.Length >= 1)
                               {
                                   string expression = (string)parameters.GetValue(0);

                                   values = new object[]{myISelenium.GetExpression(expression)} ;
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.GetHtmlSource:
                               values = new object[] { myISelenium.GetHtmlSource()} ;
                               return Result.TestPassed;
                           case Actions.GetLocation:
                               values = new object[] { myISelenium.GetLocation()} ;
                               return Result.TestPassed;
                           // GetMouseSpeed takes no parameters, and its result is boxed at element
                           // 0.
                           case Actions.GetMouseSpeed:
                               values = new object[]{myISelenium.GetMouseSpeed()} ;
                               return Result.TestPassed;
                           case Actions.GetPrompt:
                               values = new object[] { myISelenium.GetPrompt()} ;
                               return Result.TestPassed;
                           // The singular Get-selected cases box one value; their plural
                           // counterparts below go through SetValuesArray.
                           case Actions.GetSelectedId:
                               if (parameters.Length >= 1)
                               {
                                   string selectLocator = (string)parameters.GetValue(0);

                                   values = new object[]{myISelenium.GetSelectedId(selectLocator)} ;
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // GetSelectedIds returns an array, so SetValuesArray logs each id at
                           // severe level and copies it into values.
                           case Actions.GetSelectedIds:
                               if (parameters.Length >= 1)
                               {
                                   string selectLocator = (string)parameters.GetValue(0);

                                   values = SetValuesArray(myISelenium.GetSelectedIds(selectLocator));
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.GetSelectedIndex:
                               if (parameters.Length >= 1)
                               {
                                   string selectLocator = (string)parameters.GetValue(0);

                                   // The selected index is returned as the library gives it, boxed
                                   // at index 0.
                                   values = new object[]{myISelenium.GetSelectedIndex(selectLocator)} ;
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.GetSelectedIndexes:
                               if (parameters.Length >= 1)
                               {
                                   string selectLocator = (string)parameters.GetValue(0);

                                   values = SetValuesArray(myISelenium.GetSelectedIndexes(selectLocator));
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.GetSelectedLabel:
                               if (parameters.Length >= 1)
                               {
                                   string selectLocator = (string)parameters.GetValue(0);

                                   values = new object[]{myISelenium.GetSelectedLabel(selectLocator)} ;
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.GetSelectedLabels:
                               if (parameters.Length >= 1)
                               {
                                   string selectLocator = (string)parameters.GetValue(0);

                                   values = SetValuesArray(myISelenium.GetSelectedLabels(selectLocator));
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.GetSelectedValue:
                               if (parameters.Length >= 1)
                               {
                                   string selectLocator = (string)parameters.GetValue(0);

                                   values = new object[]{myISelenium.GetSelectedValue(selectLocator)} ;
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.GetSelectedValues:
                               if (parameters.Length >= 1)
                               {
                                   string selectLocator = (string)parameters.GetValue(0);

                                   values = SetValuesArray(myISelenium.GetSelectedValues(selectLocator));
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.GetSelectOptions:
                               if (parameters.Length >= 1)
                               {
                                   string selectLocator = (string)parameters.GetValue(0);

                                   values = SetValuesArray(myISelenium.GetSelectOptions(selectLocator));
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // GetSpeed takes no parameters and boxes its result at element 0.
                           case Actions.GetSpeed:
                               values = new object[] { myISelenium.GetSpeed()} ;
                               return Result.TestPassed;
                           // GetTable takes one cell address string and returns that cell's text
                           // at element 0.
                           case Actions.GetTable:
                               if (parameters.Length >= 1)
                               {
                                   string tableCellAddress = (string)parameters.GetValue(0);

                                   values = new object[]{myISelenium.GetTable(tableCellAddress)} ;
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // GetText needs one locator and returns the element's text at element
                           // 0.
                           case Actions.GetText:
                               if (parameters.Length >= 1)
                               {
                                   string locator = (string)parameters.GetValue(0);

                                   values = new object[]{myISelenium.GetText(locator)} ;
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // GetTitle ignores any parameters passed.
                           case Actions.GetTitle:
                               {
                                   // The braces around this case give readbackval a block of its
                                   // own. Without them it would sit in the switch block's scope
                                   // and clash with the readbackval declared inside the GetValue
                                   // case.
                                   string readbackval;
                                   readbackval=myISelenium.GetTitle();
                                   // Logged at information level so the value read back appears in
                                   // the trace alongside the start line.
                                   myTrace.Log(LoggingLevel.information,"read "+readbackval);
                                     // The same string that was just logged is returned at element
                                     // 0.
                                     values = new object[]{readbackval} ;
                                     return Result.TestPassed;
                                }
                           case Actions.GetValue:
                               if (parameters.Length >= 1)
                               {
                                   string locator = (string)parameters.GetValue(0);
                                   string readbackval;

                                   // Writes the locator to the trace before the read, so if the
                                   // read throws, the trace shows which locator was used.
                                   myTrace.Log(LoggingLevel.information,"GetText(\"" + locator + "\")");
                                   readbackval=myISelenium.GetValue(locator);
                                   // Logged only after a successful read, so an empty value
                                   // produces the line "read " with nothing after it.
                                   myTrace.Log(LoggingLevel.information,"read "+readbackval);
                                     values = new object[]{readbackval} ;
                                     return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // Two strings in and one boxed bool out.
                           case Actions.GetWhetherThisFrameMatchFrameExpression:
                               if (parameters.Length >= 2)
                               {
                                   string currentFrameString = (string)parameters.GetValue(0);
                                   string target = (string)parameters.GetValue(1);

                                   values = new object[]{myISelenium.GetWhetherThisFrameMatchFrameExpression(currentFrameString , target)} ;
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           case Actions.GetWhetherThisWindowMatchWindowExpression:
                               if (parameters.Length >= 2)
                               {
                                   string currentWindowString = (string)parameters.GetValue(0);
                                   string target = (string)parameters.GetValue(1);

                                   values = new object[]{myISelenium.GetWhetherThisWindowMatchWindowExpression(currentWindowString , target)} ;
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           // GetXpathCount takes the XPath string and returns the count boxed at
                           // element 0.
                           case Actions.GetXpathCount:
                               if (parameters.Length >= 1)
                               {
                                   string xpath = (string)parameters.GetValue(0);

                                   values = new object[]{myISelenium.GetXpathCount(xpath)} ;
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // GoBack takes no parameters.
                           case Actions.GoBack:
                               myISelenium.GoBack();
                               return Result.TestPassed;
                           case Actions.Highlight:
                               // Returns TestNotImplemented without contacting the server, even
                               // though ActionDocumentation lists a parameter for this action.
                               return Result.TestNotImplemented;
                           case Actions.IgnoreAttributesWithoutValue:
                               // Same as Highlight: no server call is made, and the result is
                               // TestNotImplemented.
                               return Result.TestNotImplemented;
                           // A false result still returns TestPassed. The script must read element
                           // 0 of values to act on the answer.
                           case Actions.IsAlertPresent:
                               values = new object[]{myISelenium.IsAlertPresent()} ;
                               return Result.TestPassed;
                           // IsChecked needs one locator.
                           case Actions.IsChecked :
                               if (parameters.Length >= 1)
                               {
                                   string locator = (string)parameters.GetValue(0);

                                   values = new object[]{myISelenium.IsChecked(locator)} ;
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.IsConfirmationPresent:
                               values = new object[]{myISelenium.IsConfirmationPresent()} ;
                               return Result.TestPassed;
                           // IsCookiePresent needs only the cookie name.
                           case Actions.IsCookiePresent:
                               if (parameters.Length >= 1)
                               {
                                   string name = (string)parameters.GetValue(0);

                                   values = new object[]{myISelenium.IsCookiePresent(name)} ;
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.IsEditable:
                               if (parameters.Length >= 1)
                               {
                                   string locator = (string)parameters.GetValue(0);

                                   values = new object[]{myISelenium.IsEditable(locator)} ;
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // IsElementPresent reports a missing element as a boxed false with
                           // TestPassed, not as TestFailed, as long as the library call returns
                           // normally.
                           case Actions.IsElementPresent:
                               if (parameters.Length >= 1)
                               {
                                   string locator = (string)parameters.GetValue(0);

                                   values = new object[]{myISelenium.IsElementPresent(locator)} ;
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // IsOrdered needs both locators and passes them in the order given.
                           case Actions.IsOrdered:
                               if (parameters.Length >= 2)
                               {
                                   string locator1 = (string)parameters.GetValue(0);
                                   string locator2 = (string)parameters.GetValue(1);

                                   values = new object[]{myISelenium.IsOrdered(locator1 , locator2)} ;
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           case Actions.IsPromptPresent:
                               values = new object[]{myISelenium.IsPromptPresent()} ;
                               return Result.TestPassed;
                           case Actions.IsSomethingSelected:
                               if (parameters.Length >= 1)
                               {
                                   string selectLocator = (string)parameters.GetValue(0);

                                   values = new object[]{myISelenium.IsSomethingSelected(selectLocator)} ;
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // IsTextPresent forwards the pattern unchanged.
                           case Actions.IsTextPresent:
                               if (parameters.Length >= 1)
                               {
                                   string pattern = (string)parameters.GetValue(0);

                                   values = new object[]{myISelenium.IsTextPresent(pattern)} ;
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.IsVisible:
                               if (parameters.Length >= 1)
                               {
                                   string locator = (string)parameters.GetValue(0);

                                   values = new object[]{myISelenium.IsVisible(locator)} ;
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // KeyDown, KeyPress and KeyUp each need a locator and a key sequence.
                           case Actions.KeyDown:
                               if (parameters.Length >= 2)
                               {
                                   string locator = (string)parameters.GetValue(0);
                                   string keySequence = (string)parameters.GetValue(1);

                                   myISelenium.KeyDown(locator , keySequence);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           // The native key actions need only the keycode, passed as a string.
                           case Actions.KeyDownNative:
                               if (parameters.Length >= 1)
                               {
                                   string keycode = (string)parameters.GetValue(0);

                                   myISelenium.KeyDownNative(keycode);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.KeyPress:
                               if (parameters.Length >= 2)
                               {
                                   string locator = (string)parameters.GetValue(0);
                                   string keySequence = (string)parameters.GetValue(1);

                                   myISelenium.KeyPress(locator , keySequence);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           case Actions.KeyPressNative:
                               if (parameters.Length >= 1)
                               {
                                   string keycode = (string)parameters.GetValue(0);

                                   myISelenium.KeyPressNative(keycode);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.KeyUp:
                               if (parameters.Length >= 2)
                               {
                                   string locator = (string)parameters.GetValue(0);
                                   string keySequence = (string)parameters.GetValue(1);

                                   myISelenium.KeyUp(locator , keySequence);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           case Actions.KeyUpNative:
                               if (parameters.Length >= 1)
                               {
                                   string keycode = (string)parameters.GetValue(0);

                                   myISelenium.KeyUpNative(keycode);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // MetaKeyDown and MetaKeyUp take no parameters.
                           case Actions.MetaKeyDown:
                               myISelenium.MetaKeyDown();
                               return Result.TestPassed;
                           case Actions.MetaKeyUp:
                               myISelenium.MetaKeyUp();
                               return Result.TestPassed;
                           // MouseDown needs one locator. The At, Right and RightAt variants below
                           // follow the same one- or two-parameter shape.
                           case Actions.MouseDown:
                               if (parameters.Length >= 1)
                               {
                                   string locator = (string)parameters.GetValue(0);

                                   myISelenium.MouseDown(locator);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.MouseDownAt:
                               if (parameters.Length >= 2)
                               {
                                   string locator = (string)parameters.GetValue(0);
                                   string coordString = (string)parameters.GetValue(1);

                                   myISelenium.MouseDownAt(locator , coordString);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           case Actions.MouseDownRight:
                               if (parameters.Length >= 1)
                               {
                                   string locator = (string)parameters.GetValue(0);

                                   myISelenium.MouseDownRight(locator);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.MouseDownRightAt:
                               if (parameters.Length >= 2)
                               {
                                   string locator = (string)parameters.GetValue(0);
                                   string coordString = (string)parameters.GetValue(1);

                                   myISelenium.MouseDownRightAt(locator , coordString);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           case Actions.MouseMove:
                               if (parameters.Length >= 1)
                               {
                                   string locator = (string)parameters.GetValue(0);

                                   myISelenium.MouseMove(locator);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.MouseMoveAt:
                               if (parameters.Length >= 2)
                               {
                                   string locator = (string)parameters.GetValue(0);
                                   string coordString = (string)parameters.GetValue(1);

                                   myISelenium.MouseMoveAt(locator , coordString);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           case Actions.MouseOut:
                               if (parameters.Length >= 1)
                               {
                                   string locator = (string)parameters.GetValue(0);

                                   myISelenium.MouseOut(locator);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.MouseOver:
                               if (parameters.Length >= 1)
                               {
                                   string locator = (string)parameters.GetValue(0);

                                   myISelenium.MouseOver(locator);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.MouseUp:
                               if (parameters.Length >= 1)
                               {
                                   string locator = (string)parameters.GetValue(0);

                                   myISelenium.MouseUp(locator);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.MouseUpAt:
                               if (parameters.Length >= 2)
                               {
                                   string locator = (string)parameters.GetValue(0);
                                   string coordString = (string)parameters.GetValue(1);

                                   myISelenium.MouseUpAt(locator , coordString);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           case Actions.MouseUpRight:
                               if (parameters.Length >= 1)
                               {
                                   string locator = (string)parameters.GetValue(0);

                                   myISelenium.MouseUpRight(locator);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.MouseUpRightAt:
                               if (parameters.Length >= 2)
                               {
                                   string locator = (string)parameters.GetValue(0);
                                   string coordString = (string)parameters.GetValue(1);

                                   myISelenium.MouseUpRightAt(locator , coordString);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           // Action 114 moves the running session to a page. With no session open,
                           // Execute returns TestError before reaching this case, so this action
                           // cannot stand in for the class's Open method.
                           case Actions.Open:
                               if (parameters.Length >= 1)
                               {
                                   string url = (string)parameters.GetValue(0);

                                   myISelenium.Open(url);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // OpenWindow needs the url and the windowID.
                           case Actions.OpenWindow:
                               if (parameters.Length >= 2)
                               {
                                   string url = (string)parameters.GetValue(0);
                                   string windowID = (string)parameters.GetValue(1);

                                   myISelenium.OpenWindow(url , windowID);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           // Refresh takes no parameters.
                           case Actions.Refresh:
                                   myISelenium.Refresh();
                                   return Result.TestPassed;
                           // RemoveAllSelections needs one locator.
                           case Actions.RemoveAllSelections:
                               if (parameters.Length >= 1)
                               {
                                   string locator = (string)parameters.GetValue(0);

                                   myISelenium.RemoveAllSelections(locator);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.RemoveScript:
                               if (parameters.Length >= 1)
                               {
                                   string scriptTagId = (string)parameters.GetValue(0);

                                   myISelenium.RemoveScript(scriptTagId);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // RemoveSelection needs the locator and the option locator.
                           case Actions.RemoveSelection:
                               if (parameters.Length >= 2)
                               {
                                   string locator = (string)parameters.GetValue(0);
                                   string optionLocator = (string)parameters.GetValue(1);

                                   myISelenium.RemoveSelection(locator , optionLocator);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           // RetrieveLastRemoteControlLogs takes nothing and returns one string at
                           // element 0.
                           case Actions.RetrieveLastRemoteControlLogs:
                               values = new object[] { myISelenium.RetrieveLastRemoteControlLogs()} ;
                               return Result.TestPassed;
                           // Rollup needs the rollup name and kwargs.
                           case Actions.Rollup:
                               if (parameters.Length >= 2)
                               {
                                   string rollupName = (string)parameters.GetValue(0);
                                   string kwargs = (string)parameters.GetValue(1);

                                   myISelenium.Rollup(rollupName , kwargs);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           // RunScript forwards the script text. Unlike GetEval, it returns no
                           // value.
                           case Actions.RunScript:
                               if (parameters.Length >= 1)
                               {
                                   string script = (string)parameters.GetValue(0);

                                   myISelenium.RunScript(script);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // Select needs the select locator and the option locator.
                           case Actions.Select:
                               if (parameters.Length >= 2)
                               {
                                   string selectLocator = (string)parameters.GetValue(0);
                                   string optionLocator = (string)parameters.GetValue(1);

                                   myISelenium.Select(selectLocator , optionLocator);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           // SelectFrame needs one locator.
                           case Actions.SelectFrame:
                               if (parameters.Length >= 1)
                               {
                                   string locator = (string)parameters.GetValue(0);

                                   myISelenium.SelectFrame(locator);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // SelectPopUp and SelectWindow each need one window id.
                           case Actions.SelectPopUp:
                               if (parameters.Length >= 1)
                               {
                                   string windowID = (string)parameters.GetValue(0);

                                   myISelenium.SelectPopUp(windowID);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.SelectWindow:
                               if (parameters.Length >= 1)
                               {
                                   string windowID = (string)parameters.GetValue(0);

                                   myISelenium.SelectWindow(windowID);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // SetBrowserLogLevel forwards the level text unchanged.
                           case Actions.SetBrowserLogLevel:
                               if (parameters.Length >= 1)
                               {
                                   string logLevel = (string)parameters.GetValue(0);

                                   myISelenium.SetBrowserLogLevel(logLevel);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           case Actions.SetContext:
                               if (parameters.Length >= 1)
                               {
                                   string context = (string)parameters.GetValue(0);

                                   myISelenium.SetContext(context);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // SetCursorPosition passes the position as text, not as a number.
                           case Actions.SetCursorPosition:
                               if (parameters.Length >= 2)
                               {
                                   string locator = (string)parameters.GetValue(0);
                                   string position = (string)parameters.GetValue(1);

                                   myISelenium.SetCursorPosition(locator , position);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           // SetExtensionJs forwards the script text.
                           case Actions.SetExtensionJs:
                               if (parameters.Length >= 1)
                               {
                                   string extensionJs = (string)parameters.GetValue(0);

                                   myISelenium.SetExtensionJs(extensionJs);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // The pixel count arrives and leaves as a string, and no numeric check
                           // is made here.
                           case Actions.SetMouseSpeed:
                               if (parameters.Length >= 1)
                               {
                                   string pixels = (string)parameters.GetValue(0);

                                   myISelenium.SetMouseSpeed(pixels);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // SetSpeed passes its value as text.
                           case Actions.SetSpeed:
                               if (parameters.Length >= 1)
                               {
                                   string value = (string)parameters.GetValue(0);

                                   myISelenium.SetSpeed(value);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // SetTimeout forwards its text value. The AndWait cases do not read it
                           // and always pass their own 30000 to WaitForPageToLoad.
                           case Actions.SetTimeout:
                               if (parameters.Length >= 1)
                               {
                                   string timeout = (string)parameters.GetValue(0);

                                   myISelenium.SetTimeout(timeout);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // ShiftKeyDown and ShiftKeyUp take no parameters.
                           case Actions.ShiftKeyDown:
                                   myISelenium.ShiftKeyDown();
                                   return Result.TestPassed;
                           case Actions.ShiftKeyUp:
                                   myISelenium.ShiftKeyUp();
                                   return Result.TestPassed;
                           case Actions.ShutDownSeleniumServer:
                                   // Stops the remote server itself. The session field is left
                                   // set, so later actions still pass the session check and then
                                   // fail with exceptions.
                                   myISelenium.ShutDownSeleniumServer();
                                   return Result.TestPassed;
                           // Submit needs one form locator.
                           case Actions.Submit:
                               if (parameters.Length >= 1)
                               {
                                   string formLocator = (string)parameters.GetValue(0);

                                   myISelenium.Submit(formLocator);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // Type and TypeKeys both need a locator and a value, and each forwards
                           // them to its own library method.
                           case Actions.Type:
                               if (parameters.Length >= 2)
                               {
                                   string locator = (string)parameters.GetValue(0);
                                   string value = (string)parameters.GetValue(1);

                                   myISelenium.Type(locator , value);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           case Actions.TypeKeys:
                               if (parameters.Length >= 2)
                               {
                                   string locator = (string)parameters.GetValue(0);
                                   string value = (string)parameters.GetValue(1);

                                   myISelenium.TypeKeys(locator , value);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           // Uncheck needs one locator.
                           case Actions.Uncheck:
                               if (parameters.Length >= 1)
                               {
                                   string locator = (string)parameters.GetValue(0);

                                   myISelenium.Uncheck(locator);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // UseXpathLibrary forwards the library name as text.
                           case Actions.UseXpathLibrary:
                               if (parameters.Length >= 1)
                               {
                                   string libraryName = (string)parameters.GetValue(0);

                                   myISelenium.UseXpathLibrary(libraryName);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // Both the script and the timeout are required. If the wait runs out,
                           // the library's exception makes the result TestFailed.
                           case Actions.WaitForCondition:
                               if (parameters.Length >= 2)
                               {
                                   string script = (string)parameters.GetValue(0);
                                   string timeout = (string)parameters.GetValue(1);

                                   myISelenium.WaitForCondition(script , timeout);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           // WaitForFrameToLoad needs the frame address and the timeout.
                           case Actions.WaitForFrameToLoad:
                               if (parameters.Length >= 2)
                               {
                                   string frameAddress = (string)parameters.GetValue(0);
                                   string timeout = (string)parameters.GetValue(1);

                                   myISelenium.WaitForFrameToLoad(frameAddress , timeout);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           // Here the timeout comes from the script, unlike the AndWait cases,
                           // which always use 30000.
                           case Actions.WaitForPageToLoad:
                               if (parameters.Length >= 1)
                               {
                                   string timeout = (string)parameters.GetValue(0);

                                   myISelenium.WaitForPageToLoad(timeout);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string");
                               return Result.TestError;
                           // WaitForPopUp needs the window id and the timeout.
                           case Actions.WaitForPopUp:
                               if (parameters.Length >= 2)
                               {
                                   string windowID = (string)parameters.GetValue(0);
                                   string timeout = (string)parameters.GetValue(1);

                                   myISelenium.WaitForPopUp(windowID , timeout);
                                   return Result.TestPassed;
                               }
                               myTrace.Log(LoggingLevel.severe, "Invalid parameters expected string,string");
                               return Result.TestError;
                           // WindowFocus and WindowMaximize take no parameters.
                           case Actions.WindowFocus:
                                   myISelenium.WindowFocus();
                                   return Result.TestPassed;
                           case Actions.WindowMaximize:
                                   myISelenium.WindowMaximize();
                                   return Result.TestPassed;
			   // The log line uses the raw number, so action 200 appears as a severe entry ending
			   // in 200, and values stays null.
			   default:
                               // should never ever happen since our case statement is exhaustive
			       myTrace.Log(LoggingLevel.severe,"Invalid AcgtionId "+ActionNumber);
		               // Reached for any action number not named above, for example one at or
		               // beyond NumberOfActions.
		               return Result.TestError;
                        // end of handling inside try block
                       }
                     }
                     catch (Exception e)
                     {
                         // all uncaught exceptions end up here
                         myTrace.Log(LoggingLevel.severe,"Exception: "+e.Message);
		         // Only the exception message is logged. The stack trace and the inner exception
		         // are dropped.
		         return Result.TestFailed;
                     }
                    // end of !=null
                    }
                   // The start line has already been logged by then, so the trace shows the action
                   // name followed by this message.
                   myTrace.Log(LoggingLevel.severe,"No open session" );
                   // Reached only when no session is open, whether Open was never called, failed,
                   // or was undone by Close or Abort.
                   return Result.TestError;
               }

               // Open the tester with appropriate configuration
               public bool Open(System.Array parameters)
               {
                   // Logged before any check, so even a call with an empty array leaves this line
                   // in the trace.
                   myTrace.Log(LoggingLevel.information,"Open");
                   // The first parameter, the test URL, is required. Browser, server host and port
                   // are optional but positional, so giving a host means the browser must be given
                   // too.
                   if (parameters.Length >= 1)
                   {
                       // The URL is cast to string like the other settings. A non-string first
                       // element throws InvalidCastException here, outside the try block, and
                       // reaches the caller.
                       string testurl = (string)parameters.GetValue(0);
                       // Defaults used when the matching optional parameter is absent. They match
                       // the defaults listed in ConstructorDocumentation.
                       string rcserver = "localhost";
                       // The default port; only a fourth element replaces it.
                       int serverport = 4444;
                       string browser = "*firefox";
                       // For {"u","*b"} only this branch runs, giving browser "*b", host
                       // "localhost" and port 4444.
                       if (parameters.Length >= 2)
                       {
                           browser = (string)parameters.GetValue(1);
                       }
                       // For {"u","*b","h"} the host becomes "h", while the port stays 4444.
                       if (parameters.Length >= 3)
                       {
                           rcserver = (string)parameters.GetValue(2);
                       }
                       // For {"u","*b","h",5555} every setting is replaced and the port becomes
                       // 5555. Elements after the fourth are ignored.
                       if (parameters.Length >= 4)
                       {
                           // The port must arrive as a boxed int. A string such as "4444" throws
                           // InvalidCastException here, outside the try block, so it reaches the
                           // caller instead of returning false.
                           serverport = (int)parameters.GetValue(3);
                       }
                       // Logs the settings actually used, defaults included, before the connection
                       // attempt, so a failure can be matched to them.
                       myTrace.Log(LoggingLevel.severe, "Open(\"" + testurl +"\",\""+browser+"\",\"" + rcserver + "\"," + serverport + "\")");
                       try
                       {
                           // Constructing the client does not contact the server. Start opens the
                           // browser session, and only it can fail because the server or browser
                           // cannot be reached.
                           myISelenium = new Selenium.DefaultSelenium(rcserver, serverport, browser, testurl);
                           // If Start throws, the field briefly held an unstarted client, which
                           // the catch clears. A successful Open replaces whatever the field held
                           // before.
                           myISelenium.Start();
                           // true only means that Start returned without throwing.
                           return true;
                       }
                       catch (Exception e)
                       {
                           // Reset so that a failed Open leaves no half-built session for Execute
                           // or Close to use.
                           myISelenium = null;
                           // Only the message is logged; the caller sees just false.
                           myTrace.Log(LoggingLevel.severe, "Exception: " + e.Message);
                           return false;
                       }
                   }
                   // Reached when no parameters are given. The session field is left as it was.
                   myTrace.Log(LoggingLevel.severe, "Invalid parameters to Open expected string,[string,int,string]");
                   // Reached only for an empty array. A null array throws from Length above
                   // instead.
                   return false;
               }

               // sets the trace object.
               public void SetTrace(TestScriptRunnerLib.ITrace Trace)
               {
                   // Every other member that logs uses this object, so SetTrace has to run before
                   // Open, Execute or SetValuesArray.
                   myTrace = Trace;
               }

               // returns status
               public string Status
               {
                   // Always empty; no status is tracked.
                   get { return ""; }
               }

               // returns the tester type
               public string TesterType
               {
                   // A fixed string naming this kind of tester; it does not depend on the session.
                   get { return "Selenium"; }
               }

               // returns the tester version
               public string Version
               {
                   // A fixed literal, returned whether or not a session is open.
                   get { return "1.0a"; }
               }

               // Interface Tester2

               // returns the name of the given action
               public string get_Actions(uint ActionNumber)
               {
                   // Uses the same enum names as ActionDocumentation. A number outside the enum
                   // yields its digits as the name.
                   return ((Actions)ActionNumber).ToString();
               }

               // Perform any script specific initializations
               public void scriptDirectory(string dir)
               {
               }

            /// <summary>
            /// Read-only text for runners, available without SetTrace or Open.
            /// </summary>
            public string Description
            {
               get
               {
                 // Returns the same literal on every call.
                 return "Selenium RC Tester Plug-in - compatible with RC 1.0.1. This implements the ISelenium interface see http://release.seleniumhq.org/selenium-remote-control/0.9.0/doc/dotnet/html/Selenium.ISelenium.html for details.";
               }
            }

            /// <summary>
            /// Documents the array that Open accepts, position by position, so a runner can build
            /// it before opening a session.
            /// </summary>
            public void ConstructorDocumentation(out string description, out System.Array inParameters)
            {
                // In this class, Close and Stop are called by the Close and Abort methods.
                description = "Creates a DefaultSelenium object and calls Start() to automate webpage testing. Please note Close() and Stop() are called on delete.";
                // Order and defaults mirror the positional parsing in Open. The port is the only
                // non-string entry.
                inParameters = new string[]{"string testURL" , "string browser=\"*firefox\"" , "string rcServer=\"localhost\"", "int serverPort=4444)"};
            }
	}
}
