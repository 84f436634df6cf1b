// zenneNor client script: the functions that the code-behind registers (RegisterStartupScript,
// OnClientClick, Attributes "on..."), each with its plainest working body.
// Pages load it with <script src="Scripts/zenneNor.js"></script> (path relative to the web root).

// --- helpers -------------------------------------------------------------------------------

function zn_show(el) { if (el) { el.style.display = 'block'; } }
function zn_hide(el) { if (el) { el.style.display = 'none'; } }

// True while an UpdatePanel request is running; a second one would abort it.
function zn_inAsyncPostBack() {
    return typeof (Sys) !== 'undefined' && Sys.WebForms && Sys.WebForms.PageRequestManager &&
        Sys.WebForms.PageRequestManager.getInstance().get_isInAsyncPostBack();
}

// Clicks the button once no other UpdatePanel request is running.
function zn_click(button) {
    if (!button) { return; }
    if (zn_inAsyncPostBack()) {
        window.setTimeout(function () { zn_click(document.getElementById(button.id) || button); }, 300);
    } else {
        button.click();
    }
}

function zn_checkBoxes(container, idPart) {
    var result = [];
    if (!container) { return result; }
    var inputs = container.getElementsByTagName('input');
    for (var i = 0; i < inputs.length; i++) {
        if (inputs[i].type === 'checkbox' && (!idPart || inputs[i].id.indexOf(idPart) >= 0)) {
            result.push(inputs[i]);
        }
    }
    return result;
}

// --- windows -------------------------------------------------------------------------------

// DefaultWindow.aspx: open the plug-in (Default.aspx with the same query) in its own window.
function openPlugIn(url) {
    var w = window.open(url, '_blank', 'resizable=yes,scrollbars=yes,status=yes');
    if (!w) { window.location.href = url; }
}

function openWindow(url) {
    var w = window.open(url, '_blank');
    if (!w) { window.location.href = url; }
}

function closeWindow() {
    window.open('', '_self');
    window.close();
}

function onGridViewRowSelectedOpenURL(url) {
    openWindow(url);
}

// --- status, loaders, asynchronous actions ---------------------------------------------------

function setActionStatus(statusElement, caption, asyncLoader) {
    if (statusElement) { statusElement.innerHTML = caption; }
    zn_show(asyncLoader);
    return true;
}

function showAsyncLoader(asyncLoader, other, hideOther, disableOther) {
    zn_show(asyncLoader);
    if (other && hideOther) { zn_hide(other); }
    return true;
}

function showInProgress(inProgress, other) {
    zn_show(inProgress);
    zn_hide(other);
    return true;
}

// Fires the hidden button that carries on an action after the page came back.
function startAsyncCall(button) {
    window.setTimeout(function () { zn_click(button); }, 10);
}

// Stores the row's value, then fires the button (no button: only the value is stored).
function startAsyncAction(button, idContainer, idValue) {
    if (idContainer) { idContainer.value = idValue; }
    if (button) { zn_click(button); }
}

// --- polling and keep-alive (timers that click hidden buttons) --------------------------------

var zn_pollingTimer = null;

function callPolling(actionClientID, valueClientID) {
    stopPolling();
    var field = document.getElementById(valueClientID);
    var interval = field ? parseInt(field.value, 10) : NaN;
    if (isNaN(interval) || interval <= 0) { interval = 5000; }
    zn_pollingTimer = window.setTimeout(function () {
        zn_pollingTimer = null;
        zn_click(document.getElementById(actionClientID));
    }, interval);
}

function stopPolling() {
    if (zn_pollingTimer) { window.clearTimeout(zn_pollingTimer); zn_pollingTimer = null; }
}

var zn_keepAliveTimer = null;

// KeepSessionAlive.ascx renders hfKeepSessionAliveInterval (ms) and bKeepSessionAlive with static ids.
function callKeepSessionAlive() {
    stopKeepSessionAlive();
    var field = document.getElementById('hfKeepSessionAliveInterval');
    var interval = field ? parseInt(field.value, 10) : NaN;
    if (isNaN(interval) || interval <= 0) { return; }
    zn_keepAliveTimer = window.setTimeout(function () {
        zn_keepAliveTimer = null;
        zn_click(document.getElementById('bKeepSessionAlive'));
    }, interval);
}

function stopKeepSessionAlive() {
    if (zn_keepAliveTimer) { window.clearTimeout(zn_keepAliveTimer); zn_keepAliveTimer = null; }
}

// --- menus ----------------------------------------------------------------------------------

var zn_hideOnDocumentClick = {};

function showControl(control) {
    if (!control) { return; }
    if (control.style.display === 'block') {
        zn_hide(control);
    } else {
        zn_show(control);
        control.zn_justShown = true;
    }
}

// A click anywhere outside the control hides it (used for the devices' action menu).
function initHideControlOnDocumentClick(control) {
    if (!control) { return; }
    if (!zn_hideOnDocumentClick.installed) {
        zn_hideOnDocumentClick.installed = true;
        document.addEventListener('click', function (e) {
            for (var id in zn_hideOnDocumentClick.ids) {
                var c = document.getElementById(id);
                if (!c) { continue; }
                if (c.zn_justShown) { c.zn_justShown = false; continue; }
                if (!c.contains(e.target)) { zn_hide(c); }
            }
        });
        zn_hideOnDocumentClick.ids = {};
    }
    zn_hideOnDocumentClick.ids[control.id] = true;
}

// Named as an onclick attribute value; the document handler above does the work.
function hideControlOnDocumentClick() { }

// Same handler for mouseover and mouseout: shows the row's menu, hides it again.
function GridMenuHighlight(divMenu, e) {
    if (!divMenu) { return; }
    if (e && e.type === 'mouseout') { zn_hide(divMenu); } else { zn_show(divMenu); }
}

// --- grid views -----------------------------------------------------------------------------

function zn_markRow(row, selected) {
    if (row) { row.style.backgroundColor = selected ? '#cde' : ''; }
}

// Row click and checkbox click both come here; one click toggles the row's checkbox once.
function onGridViewRowSelected(gridView, rowNumber, checkBox) {
    var e = window.event;
    if (e) {
        if (e.zn_done) { return; }
        e.zn_done = true;
    }
    if (!gridView || !gridView.rows[rowNumber]) { return; }
    var row = gridView.rows[rowNumber];
    var box = checkBox || zn_checkBoxes(row)[0];
    if (!box) { return; }
    if (!(e && e.target === box)) { box.checked = !box.checked; }
    zn_markRow(row, box.checked);
}

function onGridViewSelectAllRows(gridView, selectedID, selectAllCheckBox) {
    if (!gridView) { return; }
    var all = selectAllCheckBox || zn_checkBoxes(gridView.rows[0])[0];
    if (!all) { return; }
    var boxes = zn_checkBoxes(gridView, selectedID);
    for (var i = 0; i < boxes.length; i++) {
        if (boxes[i] === all) { continue; }
        boxes[i].checked = all.checked;
        var row = boxes[i];
        while (row && row.tagName !== 'TR') { row = row.parentNode; }
        zn_markRow(row, all.checked);
    }
}

function RefreshGridViewSelectedRows(gridView, cellName) {
    if (!gridView) { return; }
    for (var r = 1; r < gridView.rows.length; r++) {
        var box = zn_checkBoxes(gridView.rows[r], cellName)[0];
        if (box) { zn_markRow(gridView.rows[r], box.checked); }
    }
}

// A row's menu item: select only this row, then fire the action's button.
function onGridViewMenuItemClick(gridView, checkBox, selectedID, button) {
    var boxes = zn_checkBoxes(gridView, selectedID);
    for (var i = 0; i < boxes.length; i++) { boxes[i].checked = (boxes[i] === checkBox); }
    RefreshGridViewSelectedRows(gridView, selectedID);
    zn_click(button);
    var e = window.event;
    if (e && e.stopPropagation) { e.stopPropagation(); }
}

function onGridViewMenuV2ItemClick(textBox, value, button) {
    if (textBox) { textBox.value = value; }
    zn_click(button);
}

// --- check boxes and tree views -------------------------------------------------------------

// A click on the box's surrounding element toggles the box (a click on the box itself already did).
function CheckBoxOnItemClicked(checkBox) {
    var e = window.event;
    if (checkBox && !(e && e.target === checkBox)) { checkBox.checked = !checkBox.checked; }
}

// TreeView with check boxes: a checked/unchecked node passes its state to all its child nodes.
function OnTreeViewClick(e) {
    var box = e ? (e.target || e.srcElement) : null;
    if (!box || box.tagName !== 'INPUT' || box.type !== 'checkbox') { return; }
    // Both trees render without client script (EnableClientScript="false"): every node is its own table and a
    // box's name ends in _cs_<path>, e.g. _cs_0_1_0; its children's paths start with <path>_.
    var m = /^(.*_cs_)([0-9_]+)$/.exec(box.name || '');
    var inputs = m ? document.getElementsByTagName('input') : [];
    for (var j = 0; j < inputs.length; j++) {
        var path = inputs[j].name && inputs[j].name.indexOf(m[1]) === 0 ? inputs[j].name.substring(m[1].length) : null;
        if (path !== null && path.indexOf(m[2] + '_') === 0) { inputs[j].checked = box.checked; }
        // The server takes a checked node's targets only below checked parents (CopyData.GetSelectedItems).
        if (path !== null && box.checked && m[2].indexOf(path + '_') === 0) { inputs[j].checked = true; }
    }
}

function OnTreeViewExtClick(e) {
    OnTreeViewClick(e);
}

// Context menu of a tree node (<a name='value'>text</a>): remember the node, show the menu at the mouse.
function ShowTreeViewContextMenu(e, divContext, selectedNodeValue, selectedNodeName) {
    var a = e ? (e.target || e.srcElement) : null;
    while (a && a.tagName !== 'A') { a = a.parentNode; }
    if (!a || !divContext) { return true; }
    if (selectedNodeValue) { selectedNodeValue.value = a.getAttribute('name') || ''; }
    if (selectedNodeName) { selectedNodeName.value = a.textContent || a.innerText || ''; }
    divContext.style.position = 'absolute';
    divContext.style.left = (e.pageX || 0) + 'px';
    divContext.style.top = (e.pageY || 0) + 'px';
    zn_show(divContext);
    if (e.preventDefault) { e.preventDefault(); }
    return false;
}

// --- file upload ----------------------------------------------------------------------------

// The chosen file's name without folder and extension goes into the name box.
function setUploadFileNameOnChange(fileUpload, textBox) {
    if (!fileUpload || !textBox) { return; }
    var name = fileUpload.value.replace(/^.*[\\\/]/, '');
    var dot = name.lastIndexOf('.');
    textBox.value = dot > 0 ? name.substring(0, dot) : name;
}

// --- numeric text boxes ---------------------------------------------------------------------

// onblur: rounds the value to min + n * step with the given decimal places and writes it with the
// site's decimal separator point (a typed ',' or '.' is read as one), then fires the optional postback button.
function roundValueByStep(textBox, step, decimalPlaces, minValue, postBackButton, point) {
    if (!textBox) { return; }
    var text = textBox.value;
    if (text.replace(/\s/g, '') === '') { return; }
    var value = parseFloat(text.replace(',', '.'));
    if (isNaN(value)) { return; }
    if (step > 0) { value = minValue + Math.round((value - minValue) / step) * step; }
    textBox.value = value.toFixed(decimalPlaces).replace('.', point);
    if (postBackButton) { zn_click(postBackButton); }
}

// The code registers "jQuery().ready(function ($) { $('#id').spinner({...}); $('#id').val(..); })".
// Where no jQuery is loaded, this small stand-in serves exactly those calls: ready, val and a
// spinner that adds up/down buttons stepping the value within min..max.
if (typeof (window.jQuery) === 'undefined') {
    window.jQuery = function (selector) {
        var el = (typeof (selector) === 'string' && selector.charAt(0) === '#') ? document.getElementById(selector.substring(1)) : null;
        return {
            ready: function (fn) {
                if (document.readyState === 'loading') {
                    document.addEventListener('DOMContentLoaded', function () { fn(window.jQuery); });
                } else {
                    fn(window.jQuery);
                }
                return this;
            },
            val: function (value) {
                if (!el) { return value === undefined ? undefined : this; }
                if (value === undefined) { return el.value; }
                el.value = value === null ? '' : value;
                return this;
            },
            spinner: function (o) {
                if (!el) { return this; }
                el.zn_spinner = o;
                if (o.point && el.value.indexOf('.') >= 0 && o.point !== '.') { el.value = el.value.replace('.', o.point); }
                if (el.zn_spinnerButtons) { return this; }
                el.zn_spinnerButtons = true;
                var make = function (caption, dir) {
                    var b = document.createElement('input');
                    b.type = 'button';
                    b.value = caption;
                    b.onclick = function () {
                        var s = el.zn_spinner, p = s.point || '.';
                        var v = parseFloat(el.value.replace(p, '.'));
                        if (isNaN(v)) { v = s.min; } else { v = v + dir * s.step; }
                        if (v < s.min) { v = s.min; }
                        if (v > s.max) { v = s.max; }
                        el.value = v.toFixed(s.places).replace('.', p);
                        if (el.onchange) { el.onchange(); }
                    };
                    return b;
                };
                var down = make('-', -1), up = make('+', 1);
                el.parentNode.insertBefore(down, el.nextSibling);
                el.parentNode.insertBefore(up, down.nextSibling);
                return this;
            }
        };
    };
}

// Mono renders a disabled DropDownList with the class aspNetDisabled but without the disabled
// attribute; ASP.NET AJAX calls pageLoad after every full and partial load.
function pageLoad() {
    var lists = document.querySelectorAll('select.aspNetDisabled');
    for (var i = 0; i < lists.length; i++) { lists[i].disabled = true; }
    zn_keepSession();
}

// Each window has its own session, kept in the URL (/(<session>)/Default.aspx, Web.config cookieless).
// Mono renders the form's action as ../Default.aspx?.., outside the session, and MicrosoftAjax puts it
// back after each partial postback: the action gets the session again, so every postback (tabs, save,
// upload, download, polling, keep-alive) stays in it.
function zn_keepSession() {
    var session = /^\/\([^\/]+\)\//.exec(window.location.pathname), form = document.forms[0];
    if (!session || !form) { return; }
    var action = new URL(form.action, window.location.href);
    if (action.pathname.indexOf(session[0]) !== 0) { form.action = session[0] + action.pathname.substring(1) + action.search; }
}
