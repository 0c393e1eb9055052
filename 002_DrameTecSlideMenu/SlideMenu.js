/*
 * SlideMenu.js 3.2.0.0: client side of the slide menus DrameTec.SlideMenu (part 002) and
 * DrameTec.SlideMenuBasic (part 005). Both controls load it from ScriptPath + "/SlideMenu.js".
 *
 * The controls render the container <div id="ID" style="visibility:hidden;"> holding one div per
 * parent, each parent's children inside a box <div id="__parentId">, and an optional image
 * <img id="__iItemId"> in an item. Their script then runs:
 *   new SlideMenu(id, selectedId, speed, keepExpanded,
 *                 cssParent, cssParentOver, cssParentSelected, cssChild, cssChildOver, cssChildSelected,
 *                 cssMenu, cssChildrenBox,
 *                 imgParent, imgParentOver, imgParentSelected, imgChild, imgChildOver, imgChildSelected,
 *                 cssImageParent, cssImageChild, height, minimumChildrenHeight, scrollPosition)
 *   aa()            sets the looks, collapses the boxes, opens the selected item's box, shows the menu
 *   dv(fn, obj)     runs fn (with this = obj) once the page has loaded; used with ab() when height <= 0
 *   ab()            measures every children box (height <= 0: boxes take their content's height)
 *   ae(id, s, k)    hover look: s = 0/1 parent out/over, 3/4 child out/over; k keeps a selected look
 *   af(id)          parent click: expands or collapses its box
 *   hr(id)          child click: selects it
 *   hi(fn, id)      keeps the item's own onclick (client code, postback); hj(id) returns it to call
 *   version         checked against the DLL's version
 * The state the controls read back on postback (LoadPostData) goes into their hidden fields:
 * "h_ID" = the selected item's id, or "-1" when the selection was cleared (left empty: no change);
 * "h_IDscroll" = scroll offset of the open children box.
 */
function SlideMenu(id, selectedId, speed, keepExpanded,
                   cssParent, cssParentOver, cssParentSelected, cssChild, cssChildOver, cssChildSelected,
                   cssMenu, cssChildrenBox,
                   imgParent, imgParentOver, imgParentSelected, imgChild, imgChildOver, imgChildSelected,
                   cssImageParent, cssImageChild, height, minimumChildrenHeight, scrollPosition) {
    this.version = "3.2.0.0";
    this.id = id;
    this.sel = selectedId;
    this.speed = speed;
    this.keep = keepExpanded;
    // looks by state: 0 parent, 1 parent over, 2 parent open/selected, 3 child, 4 child over, 5 child selected;
    // a missing over/selected look falls back to the plain one
    this.css = [cssParent, cssParentOver || cssParent, cssParentSelected || cssParent,
                cssChild, cssChildOver || cssChild, cssChildSelected || cssChild];
    this.img = [imgParent, imgParentOver || imgParent, imgParentSelected || imgParent,
                imgChild, imgChildOver || imgChild, imgChildSelected || imgChild];
    this.cssMenu = cssMenu;
    this.cssBox = cssChildrenBox;
    this.cssImg = [cssImageParent, cssImageChild];
    this.height = height;
    this.minHeight = minimumChildrenHeight;
    this.scroll = scrollPosition;
    this.open = {};      // parent id -> box expanded
    this.heights = {};   // parent id -> measured box height (height <= 0)
    this.timers = {};    // parent id -> running slide
    this.handlers = {};  // item id -> its own onclick
}

SlideMenu.prototype = {
    el: function (id) {
        return (id == null) ? null : document.getElementById(id);
    },

    // elements among the container's or a box's nodes
    items: function (node) {
        var r = [], i;
        for (i = 0; i < node.childNodes.length; i++)
            if (node.childNodes[i].nodeType == 1) r.push(node.childNodes[i]);
        return r;
    },

    isBox: function (e) {
        return e.id.substring(0, 2) == "__";
    },

    // parent id of a child item, null for a parent or an unknown id
    parentOf: function (id) {
        var e = this.el(id), p = e ? e.parentNode : null;
        return (p && p.id && p.id != this.id && this.isBox(p)) ? p.id.substring(2) : null;
    },

    inMenu: function (id) {
        var e = this.el(id), o = this.el(this.id);
        while (e && e != o) e = e.parentNode;
        return e != null && id != this.id && !this.isBox(this.el(id));
    },

    put: function (suffix, value) {
        var name = "h_" + this.id + suffix, f = document.getElementsByName(name)[0] || this.el(name);
        if (f) f.value = value;
    },

    // the look an item has when the mouse is not over it
    rest: function (id) {
        if (this.parentOf(id) != null)
            return (this.sel == id) ? 5 : 3;
        return (this.open[id] || (this.sel == id && !this.el("__" + id))) ? 2 : 0;
    },

    look: function (id, state) {
        var e = this.el(id), im = this.el("__i" + id);
        if (!e) return;
        e.className = this.css[state] || "";
        if (im) {
            if (this.img[state]) im.src = this.img[state];
            im.className = this.cssImg[state < 3 ? 0 : 1] || "";
        }
    },

    paint: function () {
        var o = this.el(this.id), a = this.items(o), b, i, j;
        for (i = 0; i < a.length; i++) {
            if (!this.isBox(a[i])) { this.look(a[i].id, this.rest(a[i].id)); continue; }
            if (this.cssBox) a[i].className = this.cssBox;
            b = this.items(a[i]);
            for (j = 0; j < b.length; j++) this.look(b[j].id, this.rest(b[j].id));
        }
    },

    measure: function (b) {
        var d = b.style.display, h = b.style.height, n;
        b.style.display = "block";
        b.style.height = "auto";
        n = b.scrollHeight;
        b.style.display = d;
        b.style.height = h;
        return Math.max(n, this.minHeight > 0 ? this.minHeight : 0);
    },

    target: function (pid) {
        if (this.height > 0) return this.height;
        if (this.heights[pid] == null) this.heights[pid] = this.measure(this.el("__" + pid));
        return this.heights[pid];
    },

    // expands (open) or collapses a parent's box, sliding by speed pixels every 10 ms (speed 0: at once)
    slide: function (pid, open, now) {
        var b = this.el("__" + pid), m = this, to, h, step;
        if (!b) return;
        this.open[pid] = open;
        window.clearTimeout(this.timers[pid]);
        to = open ? this.target(pid) : 0;
        h = (b.style.display == "none") ? 0 : (parseInt(b.style.height, 10) || 0);
        b.style.overflow = "hidden";
        b.style.height = h + "px";
        b.style.display = "block";
        step = function () {
            h = (now || !(m.speed > 0)) ? to : (h < to ? Math.min(h + m.speed, to) : Math.max(h - m.speed, to));
            b.style.height = h + "px";
            if (h != to) { m.timers[pid] = window.setTimeout(step, 10); return; }
            if (open) b.style.overflow = "auto";
            else b.style.display = "none";
        };
        step();
    },

    aa: function () {
        var o = this.el(this.id), a = this.items(o), m = this, q, p, i;
        if (this.sel == null) {
            // AutoQueryString links carry the item's id as sm= to the page they open
            q = /[?&]sm=([^&#]*)/.exec(window.location.search);
            if (q) this.sel = decodeURIComponent(q[1]);
        }
        if (this.sel != null && !this.inMenu(this.sel)) this.sel = null;
        if (this.cssMenu) o.className = this.cssMenu;
        if (!(this.height > 0)) this.ab();
        for (i = 0; i < a.length; i++) {
            if (!this.isBox(a[i])) continue;
            a[i].style.display = "none";
            a[i].style.height = "0px";
            a[i].style.overflow = "hidden";
            a[i].onscroll = function () { m.put("scroll", this.scrollTop); };
        }
        p = (this.sel == null) ? null : (this.parentOf(this.sel) || this.sel);
        if (p != null && this.el("__" + p)) {
            this.slide(p, true, true);
            if (this.scroll != null) this.el("__" + p).scrollTop = this.scroll;
        }
        this.paint();
        o.style.visibility = "visible";
    },

    ab: function () {
        var a = this.items(this.el(this.id)), pid, i;
        for (i = 0; i < a.length; i++) {
            if (!this.isBox(a[i])) continue;
            pid = a[i].id.substring(2);
            this.heights[pid] = this.measure(a[i]);
            if (this.open[pid] && a[i].style.overflow == "auto") a[i].style.height = this.heights[pid] + "px";
        }
    },

    dv: function (fn, obj) {
        var run = function () { fn.call(obj); };
        if (document.readyState == "complete") window.setTimeout(run, 0);
        else if (window.addEventListener) window.addEventListener("load", run, false);
        else if (window.attachEvent) window.attachEvent("onload", run);
    },

    ae: function (id, state, keep) {
        var r = this.rest(id);
        this.look(id, (keep && (r == 2 || r == 5)) ? r : state);
    },

    af: function (id) {
        var s = this.sel, b = this.el("__" + id), mine = (s == id || (s != null && this.parentOf(s) == id)), p;
        if (b && this.open[id]) {
            this.slide(id, false);
            // closing the box that holds the selection clears it
            if (mine) { this.sel = null; this.put("", "-1"); }
        } else {
            if (!this.keep)
                for (p in this.open) if (this.open[p] && p != id) this.slide(p, false);
            this.slide(id, true);
            if (!mine) { this.sel = id; this.put("", id); }
            if (b) this.put("scroll", b.scrollTop);
        }
        this.paint();
        this.ae(id, 1, true);
    },

    hr: function (id) {
        var p = this.parentOf(id);
        this.sel = id;
        this.put("", id);
        if (p != null) this.put("scroll", this.el("__" + p).scrollTop);
        this.paint();
    },

    hi: function (fn, id) {
        this.handlers[id] = fn;
    },

    hj: function (id) {
        var f = this.handlers[id], e = this.el(id);
        return function () { return f ? f.call(e, window.event) : true; };
    }
};
