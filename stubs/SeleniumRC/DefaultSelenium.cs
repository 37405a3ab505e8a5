// Stand-in for the Selenium RC .NET client, which no registry here serves: a client of a Selenium
// RC server. Each call is one HTTP POST to http://<serverHost>:<serverPort>/selenium-server/driver/
// with the form cmd=<command>&1=<arg1>&2=<arg2>&sessionId=<id>; the command is the method's name
// with its first letter lower-cased. The reply is OK or OK,<value>; anything else is the server's
// error message, raised as an exception.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Text;

namespace Selenium
{
    public class DefaultSelenium : ISelenium
    {
        readonly HttpClient client = new HttpClient();
        readonly object commandLock = new object();
        readonly string driverUrl;
        readonly string browserString;
        readonly string browserURL;
        string sessionId;

        public DefaultSelenium(string serverHost, int serverPort, string browserString, string browserURL)
        {
            driverUrl = "http://" + serverHost + ":" + serverPort + "/selenium-server/driver/";
            this.browserString = browserString;
            this.browserURL = browserURL;
        }

        // starts a browser session; every later command belongs to it
        public void Start()
        {
            // Sends only the browser string and the start URL. The Selenium RC client also passes
            // the script given to SetExtensionJs as a third argument of getNewBrowserSession,
            // which this stub never does.
            sessionId = GetString("getNewBrowserSession", browserString, browserURL);
        }

        public void Stop()
        {
            DoCommand("testComplete");
            sessionId = null;
        }

        // the server matches each reply to the command it runs, so a command waits for the reply to the one before it
        string GetString(string command, params string[] args)
        {
            lock (commandLock)
            {
                StringBuilder form = new StringBuilder("cmd=" + Uri.EscapeDataString(command));
                for (int i = 0; i < args.Length; i++)
                    form.Append("&" + (i + 1) + "=" + Uri.EscapeDataString(args[i] ?? ""));
                if (sessionId != null)
                    form.Append("&sessionId=" + Uri.EscapeDataString(sessionId));
                StringContent content = new StringContent(form.ToString(), Encoding.UTF8, "application/x-www-form-urlencoded");
                using (HttpResponseMessage response = client.PostAsync(driverUrl, content).GetAwaiter().GetResult())
                {
                    response.EnsureSuccessStatusCode();
                    string reply = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                    if (reply == "OK")
                        return "";
                    if (reply.StartsWith("OK,"))
                        return reply.Substring(3);
                    // Any other reply raises a plain Exception holding the reply text, whereas the
                    // Selenium RC client throws its own SeleniumException.
                    throw new Exception(reply);
                }
            }
        }

        void DoCommand(string command, params string[] args)
        {
            GetString(command, args);
        }

        bool GetBoolean(string command, params string[] args)
        {
            string value = GetString(command, args);
            if (value == "true")
                return true;
            if (value == "false")
                return false;
            throw new Exception(command + " gave " + value + ", not a boolean");
        }

        decimal GetNumber(string command, params string[] args)
        {
            return decimal.Parse(GetString(command, args), CultureInfo.InvariantCulture);
        }

        // a comma-separated list, where \, is a comma inside an item and \\ a backslash
        string[] GetStringArray(string command, params string[] args)
        {
            string value = GetString(command, args);
            List<string> items = new List<string>();
            if (value.Length == 0)
                return items.ToArray();
            StringBuilder item = new StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] == '\\' && i + 1 < value.Length)
                {
                    item.Append(value[++i]);
                }
                else if (value[i] == ',')
                {
                    items.Add(item.ToString());
                    item.Clear();
                }
                else
                {
                    item.Append(value[i]);
                }
            }
            items.Add(item.ToString());
            return items.ToArray();
        }

        public void AddLocationStrategy(string strategyName, string functionDefinition)
        {
            DoCommand("addLocationStrategy", strategyName, functionDefinition);
        }

        public void AddScript(string scriptContent, string scriptTagId)
        {
            DoCommand("addScript", scriptContent, scriptTagId);
        }

        public void AddSelection(string locator, string optionLocator)
        {
            DoCommand("addSelection", locator, optionLocator);
        }

        public void AllowNativeXpath(string allow)
        {
            DoCommand("allowNativeXpath", allow);
        }

        public void AltKeyDown()
        {
            DoCommand("altKeyDown");
        }

        public void AltKeyUp()
        {
            DoCommand("altKeyUp");
        }

        public void AnswerOnNextPrompt(string answer)
        {
            DoCommand("answerOnNextPrompt", answer);
        }

        public void AssignId(string locator, string identifier)
        {
            DoCommand("assignId", locator, identifier);
        }

        public void AttachFile(string fieldLocator, string fileLocator)
        {
            DoCommand("attachFile", fieldLocator, fileLocator);
        }

        public void CaptureEntirePageScreenshot(string filename, string kwargs)
        {
            DoCommand("captureEntirePageScreenshot", filename, kwargs);
        }

        public string CaptureEntirePageScreenshotToString(string kwargs)
        {
            return GetString("captureEntirePageScreenshotToString", kwargs);
        }

        public void CaptureScreenshot(string filename)
        {
            DoCommand("captureScreenshot", filename);
        }

        public string CaptureScreenshotToString()
        {
            return GetString("captureScreenshotToString");
        }

        public void Check(string locator)
        {
            DoCommand("check", locator);
        }

        public void ChooseCancelOnNextConfirmation()
        {
            DoCommand("chooseCancelOnNextConfirmation");
        }

        public void ChooseOkOnNextConfirmation()
        {
            DoCommand("chooseOkOnNextConfirmation");
        }

        public void Click(string locator)
        {
            DoCommand("click", locator);
        }

        public void ClickAt(string locator, string coordString)
        {
            DoCommand("clickAt", locator, coordString);
        }

        public void Close()
        {
            DoCommand("close");
        }

        public void ContextMenu(string locator)
        {
            DoCommand("contextMenu", locator);
        }

        public void ContextMenuAt(string locator, string coordString)
        {
            DoCommand("contextMenuAt", locator, coordString);
        }

        public void ControlKeyDown()
        {
            DoCommand("controlKeyDown");
        }

        public void ControlKeyUp()
        {
            DoCommand("controlKeyUp");
        }

        public void CreateCookie(string nameValuePair, string optionsString)
        {
            DoCommand("createCookie", nameValuePair, optionsString);
        }

        public void DeleteAllVisibleCookies()
        {
            DoCommand("deleteAllVisibleCookies");
        }

        public void DeleteCookie(string name, string optionsString)
        {
            DoCommand("deleteCookie", name, optionsString);
        }

        public void DeselectPopUp()
        {
            DoCommand("deselectPopUp");
        }

        public void DoubleClick(string locator)
        {
            DoCommand("doubleClick", locator);
        }

        public void DoubleClickAt(string locator, string coordString)
        {
            DoCommand("doubleClickAt", locator, coordString);
        }

        public void DragAndDrop(string locator, string movementsString)
        {
            DoCommand("dragAndDrop", locator, movementsString);
        }

        public void DragAndDropToObject(string locatorOfObjectToBeDragged, string locatorOfDragDestinationObject)
        {
            DoCommand("dragAndDropToObject", locatorOfObjectToBeDragged, locatorOfDragDestinationObject);
        }

        public void Dragdrop(string locator, string movementsString)
        {
            DoCommand("dragdrop", locator, movementsString);
        }

        public void FireEvent(string locator, string eventName)
        {
            DoCommand("fireEvent", locator, eventName);
        }

        public void Focus(string locator)
        {
            DoCommand("focus", locator);
        }

        public string GetAlert()
        {
            return GetString("getAlert");
        }

        public string[] GetAllButtons()
        {
            return GetStringArray("getAllButtons");
        }

        public string[] GetAllFields()
        {
            return GetStringArray("getAllFields");
        }

        public string[] GetAllLinks()
        {
            return GetStringArray("getAllLinks");
        }

        public string[] GetAllWindowIds()
        {
            return GetStringArray("getAllWindowIds");
        }

        public string[] GetAllWindowNames()
        {
            return GetStringArray("getAllWindowNames");
        }

        public string[] GetAllWindowTitles()
        {
            return GetStringArray("getAllWindowTitles");
        }

        public string GetAttribute(string attributeLocator)
        {
            return GetString("getAttribute", attributeLocator);
        }

        public string[] GetAttributeFromAllWindows(string attributeName)
        {
            return GetStringArray("getAttributeFromAllWindows", attributeName);
        }

        public string GetBodyText()
        {
            return GetString("getBodyText");
        }

        public string GetConfirmation()
        {
            return GetString("getConfirmation");
        }

        public string GetCookie()
        {
            return GetString("getCookie");
        }

        public string GetCookieByName(string name)
        {
            return GetString("getCookieByName", name);
        }

        public decimal GetCursorPosition(string locator)
        {
            return GetNumber("getCursorPosition", locator);
        }

        public decimal GetElementHeight(string locator)
        {
            return GetNumber("getElementHeight", locator);
        }

        public decimal GetElementIndex(string locator)
        {
            return GetNumber("getElementIndex", locator);
        }

        public decimal GetElementPositionLeft(string locator)
        {
            return GetNumber("getElementPositionLeft", locator);
        }

        public decimal GetElementPositionTop(string locator)
        {
            return GetNumber("getElementPositionTop", locator);
        }

        public decimal GetElementWidth(string locator)
        {
            return GetNumber("getElementWidth", locator);
        }

        public string GetEval(string script)
        {
            return GetString("getEval", script);
        }

        public string GetExpression(string expression)
        {
            return GetString("getExpression", expression);
        }

        public string GetHtmlSource()
        {
            return GetString("getHtmlSource");
        }

        public string GetLocation()
        {
            return GetString("getLocation");
        }

        public decimal GetMouseSpeed()
        {
            return GetNumber("getMouseSpeed");
        }

        public string GetPrompt()
        {
            return GetString("getPrompt");
        }

        public string GetSelectedId(string selectLocator)
        {
            return GetString("getSelectedId", selectLocator);
        }

        public string[] GetSelectedIds(string selectLocator)
        {
            return GetStringArray("getSelectedIds", selectLocator);
        }

        public string GetSelectedIndex(string selectLocator)
        {
            return GetString("getSelectedIndex", selectLocator);
        }

        public string[] GetSelectedIndexes(string selectLocator)
        {
            return GetStringArray("getSelectedIndexes", selectLocator);
        }

        public string GetSelectedLabel(string selectLocator)
        {
            return GetString("getSelectedLabel", selectLocator);
        }

        public string[] GetSelectedLabels(string selectLocator)
        {
            return GetStringArray("getSelectedLabels", selectLocator);
        }

        public string GetSelectedValue(string selectLocator)
        {
            return GetString("getSelectedValue", selectLocator);
        }

        public string[] GetSelectedValues(string selectLocator)
        {
            return GetStringArray("getSelectedValues", selectLocator);
        }

        public string[] GetSelectOptions(string selectLocator)
        {
            return GetStringArray("getSelectOptions", selectLocator);
        }

        public string GetSpeed()
        {
            return GetString("getSpeed");
        }

        public string GetTable(string tableCellAddress)
        {
            return GetString("getTable", tableCellAddress);
        }

        public string GetText(string locator)
        {
            return GetString("getText", locator);
        }

        public string GetTitle()
        {
            return GetString("getTitle");
        }

        public string GetValue(string locator)
        {
            return GetString("getValue", locator);
        }

        public bool GetWhetherThisFrameMatchFrameExpression(string currentFrameString, string target)
        {
            return GetBoolean("getWhetherThisFrameMatchFrameExpression", currentFrameString, target);
        }

        public bool GetWhetherThisWindowMatchWindowExpression(string currentWindowString, string target)
        {
            return GetBoolean("getWhetherThisWindowMatchWindowExpression", currentWindowString, target);
        }

        public decimal GetXpathCount(string xpath)
        {
            return GetNumber("getXpathCount", xpath);
        }

        public void GoBack()
        {
            DoCommand("goBack");
        }

        public bool IsAlertPresent()
        {
            return GetBoolean("isAlertPresent");
        }

        public bool IsChecked(string locator)
        {
            return GetBoolean("isChecked", locator);
        }

        public bool IsConfirmationPresent()
        {
            return GetBoolean("isConfirmationPresent");
        }

        public bool IsCookiePresent(string name)
        {
            return GetBoolean("isCookiePresent", name);
        }

        public bool IsEditable(string locator)
        {
            return GetBoolean("isEditable", locator);
        }

        public bool IsElementPresent(string locator)
        {
            return GetBoolean("isElementPresent", locator);
        }

        public bool IsOrdered(string locator1, string locator2)
        {
            return GetBoolean("isOrdered", locator1, locator2);
        }

        public bool IsPromptPresent()
        {
            return GetBoolean("isPromptPresent");
        }

        public bool IsSomethingSelected(string selectLocator)
        {
            return GetBoolean("isSomethingSelected", selectLocator);
        }

        public bool IsTextPresent(string pattern)
        {
            return GetBoolean("isTextPresent", pattern);
        }

        public bool IsVisible(string locator)
        {
            return GetBoolean("isVisible", locator);
        }

        public void KeyDown(string locator, string keySequence)
        {
            DoCommand("keyDown", locator, keySequence);
        }

        public void KeyDownNative(string keycode)
        {
            DoCommand("keyDownNative", keycode);
        }

        public void KeyPress(string locator, string keySequence)
        {
            DoCommand("keyPress", locator, keySequence);
        }

        public void KeyPressNative(string keycode)
        {
            DoCommand("keyPressNative", keycode);
        }

        public void KeyUp(string locator, string keySequence)
        {
            DoCommand("keyUp", locator, keySequence);
        }

        public void KeyUpNative(string keycode)
        {
            DoCommand("keyUpNative", keycode);
        }

        public void MetaKeyDown()
        {
            DoCommand("metaKeyDown");
        }

        public void MetaKeyUp()
        {
            DoCommand("metaKeyUp");
        }

        public void MouseDown(string locator)
        {
            DoCommand("mouseDown", locator);
        }

        public void MouseDownAt(string locator, string coordString)
        {
            DoCommand("mouseDownAt", locator, coordString);
        }

        public void MouseDownRight(string locator)
        {
            DoCommand("mouseDownRight", locator);
        }

        public void MouseDownRightAt(string locator, string coordString)
        {
            DoCommand("mouseDownRightAt", locator, coordString);
        }

        public void MouseMove(string locator)
        {
            DoCommand("mouseMove", locator);
        }

        public void MouseMoveAt(string locator, string coordString)
        {
            DoCommand("mouseMoveAt", locator, coordString);
        }

        public void MouseOut(string locator)
        {
            DoCommand("mouseOut", locator);
        }

        public void MouseOver(string locator)
        {
            DoCommand("mouseOver", locator);
        }

        public void MouseUp(string locator)
        {
            DoCommand("mouseUp", locator);
        }

        public void MouseUpAt(string locator, string coordString)
        {
            DoCommand("mouseUpAt", locator, coordString);
        }

        public void MouseUpRight(string locator)
        {
            DoCommand("mouseUpRight", locator);
        }

        public void MouseUpRightAt(string locator, string coordString)
        {
            DoCommand("mouseUpRightAt", locator, coordString);
        }

        public void Open(string url)
        {
            DoCommand("open", url);
        }

        public void OpenWindow(string url, string windowID)
        {
            DoCommand("openWindow", url, windowID);
        }

        public void Refresh()
        {
            DoCommand("refresh");
        }

        public void RemoveAllSelections(string locator)
        {
            DoCommand("removeAllSelections", locator);
        }

        public void RemoveScript(string scriptTagId)
        {
            DoCommand("removeScript", scriptTagId);
        }

        public void RemoveSelection(string locator, string optionLocator)
        {
            DoCommand("removeSelection", locator, optionLocator);
        }

        public string RetrieveLastRemoteControlLogs()
        {
            return GetString("retrieveLastRemoteControlLogs");
        }

        public void Rollup(string rollupName, string kwargs)
        {
            DoCommand("rollup", rollupName, kwargs);
        }

        public void RunScript(string script)
        {
            DoCommand("runScript", script);
        }

        public void Select(string selectLocator, string optionLocator)
        {
            DoCommand("select", selectLocator, optionLocator);
        }

        public void SelectFrame(string locator)
        {
            DoCommand("selectFrame", locator);
        }

        public void SelectPopUp(string windowID)
        {
            DoCommand("selectPopUp", windowID);
        }

        public void SelectWindow(string windowID)
        {
            DoCommand("selectWindow", windowID);
        }

        public void SetBrowserLogLevel(string logLevel)
        {
            DoCommand("setBrowserLogLevel", logLevel);
        }

        public void SetContext(string context)
        {
            DoCommand("setContext", context);
        }

        public void SetCursorPosition(string locator, string position)
        {
            DoCommand("setCursorPosition", locator, position);
        }

        public void SetExtensionJs(string extensionJs)
        {
            // Sent to the server at once as a setExtensionJs command, whereas the Selenium RC
            // client only stores the script and sends it with the next Start.
            DoCommand("setExtensionJs", extensionJs);
        }

        public void SetMouseSpeed(string pixels)
        {
            DoCommand("setMouseSpeed", pixels);
        }

        public void SetSpeed(string value)
        {
            DoCommand("setSpeed", value);
        }

        public void SetTimeout(string timeout)
        {
            DoCommand("setTimeout", timeout);
        }

        public void ShiftKeyDown()
        {
            DoCommand("shiftKeyDown");
        }

        public void ShiftKeyUp()
        {
            DoCommand("shiftKeyUp");
        }

        public void ShutDownSeleniumServer()
        {
            DoCommand("shutDownSeleniumServer");
        }

        public void Submit(string formLocator)
        {
            DoCommand("submit", formLocator);
        }

        public void Type(string locator, string value)
        {
            DoCommand("type", locator, value);
        }

        public void TypeKeys(string locator, string value)
        {
            DoCommand("typeKeys", locator, value);
        }

        public void Uncheck(string locator)
        {
            DoCommand("uncheck", locator);
        }

        public void UseXpathLibrary(string libraryName)
        {
            DoCommand("useXpathLibrary", libraryName);
        }

        public void WaitForCondition(string script, string timeout)
        {
            DoCommand("waitForCondition", script, timeout);
        }

        public void WaitForFrameToLoad(string frameAddress, string timeout)
        {
            DoCommand("waitForFrameToLoad", frameAddress, timeout);
        }

        public void WaitForPageToLoad(string timeout)
        {
            DoCommand("waitForPageToLoad", timeout);
        }

        public void WaitForPopUp(string windowID, string timeout)
        {
            DoCommand("waitForPopUp", windowID, timeout);
        }

        public void WindowFocus()
        {
            DoCommand("windowFocus");
        }

        public void WindowMaximize()
        {
            DoCommand("windowMaximize");
        }
    }
}
