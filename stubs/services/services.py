#!/usr/bin/python3
"""Stand-in for the outside hospital systems the program talks to over the network.

In production the program calls a dozen hospital systems over HTTP (single sign-on, CA, the integration platform,
lab/PACS and partner web services, JSON services, WeChat Work). None of them exists here, so this one small server
(Python 3 standard library only) answers on 127.0.0.1 in their place; the demo system parameters point every URL
at it. Every request it receives is appended to a log file, one record per request, so a run shows what the
program sent.

Handlers (what each stands in for):
  SOAP operations, dispatched on the local name of the first element inside the SOAP Body, whatever the path:
    LoginVerify        WNJK single sign-on: verify a login handed over by the portal (SSOWebServiceSoapService at
                       XT_DJDLWSURL; WnjkdddlHandler.VerifyLogin). retcode 0 + login name, or AE + reason.
    SystemColsed       WNJK single sign-on: the workstation tells the portal it is closing (WnjkdddlHandler.ColseSystem).
    LoginInfoRegister  WNJK single sign-on: register an operator's login (WnjkdddlHandler.RegisterLoginInfo).
    loginBySession     session single sign-on (AuthorityServerService at XT_DJDLWSURL): a known session id (sId) with
                       its client id (cId) gives {"success":"true","userID":<card no.>}, anything else success "false".
  Plain HTTP handlers, dispatched on the path prefix (PATH_HANDLERS):
    POST /hzyh/userByPortal   HZYH single sign-on (XT_DJDLWSURL = http://host:port/hzyh/): JSON {appId, token}; a known
                              appId and token give {"status":"0","staffCode":<card no.>}, else status "1" + message.
    POST /ywq/sqEwm           医网签 signing authorization (ZS_YWQFWDZ = http://host:port/ywq/): {openId} -> the text of
                              the authorization QR code for a known OpenID; issuing it starts a new grant.
    POST /ywq/zdSqQmCx        poll of that grant: {"beanMap":{"grantStep":"0"|"1"}}. It GRANTS once a POST /ywq/grant
                              for the OpenID has arrived (the doctor confirming on the phone) or, without one, at the
                              Nth poll after the QR code was issued (N = --ywq-grant-polls, default 5).
    POST /ywq/grant           the doctor's confirmation on the phone: {openId}.

Add a service by writing a function and registering it in SOAP_HANDLERS (operation name -> function(req, op_elem)
returning the response body element as XML text) or PATH_HANDLERS ((method, path prefix) -> function(req)
returning (status, content type, body bytes)).

Usage: services.py [--port 18080] [--log <repo>/.run/services.log] [--known stubs/services/known.json]
                   [--wnjk-loginid ID=NAME ...] [--ywq-grant-polls 5]
"""

import argparse
import datetime
import itertools
import json
import os
import sys
import threading
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.sax.saxutils import escape

HERE = os.path.dirname(os.path.abspath(__file__))
REPO = os.path.dirname(os.path.dirname(HERE))

SOAP11_NS = "http://schemas.xmlsoap.org/soap/envelope/"
SOAP12_NS = "http://www.w3.org/2003/05/soap-envelope"
TEMPURI = "http://tempuri.org/"

# Filled from known.json and the command line: data the handlers check requests against.
KNOWN = {"wnjk_loginids": {}, "hzyh_apps": {}, "hzyh_tokens": {}, "sso_sessions": {}, "ywq_openids": {}}
_known_lock = threading.Lock()


# ---------------------------------------------------------------------------------------------------------------
# helpers

def local(tag):
    """Element tag without its {namespace}."""
    return tag.rsplit("}", 1)[-1]


def child_text(elem, name):
    """Text of the first child (any namespace) named name, stripped; None when there is no such child."""
    for c in elem:
        if local(c.tag) == name:
            return (c.text or "").strip()
    return None


def soap_envelope(body_xml):
    return ('<?xml version="1.0" encoding="utf-8"?>'
            '<soap:Envelope xmlns:soap="%s" xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" '
            'xmlns:xsd="http://www.w3.org/2001/XMLSchema"><soap:Body>%s</soap:Body></soap:Envelope>'
            % (SOAP11_NS, body_xml))


def soap_fault(code, message):
    return soap_envelope('<soap:Fault><faultcode>soap:%s</faultcode><faultstring>%s</faultstring></soap:Fault>'
                         % (code, escape(message)))


def bare_string_response(op, result_text, ns=TEMPURI):
    """Document/literal bare answer as wsdl.exe proxies read it: <OpResponse xmlns=ns><OpResult>text</OpResult>."""
    return '<{0}Response xmlns="{1}"><{0}Result>{2}</{0}Result></{0}Response>'.format(op, ns, escape(result_text))


def parse_inputdata(op_elem):
    """The inputdata child's text (escaped XML in the SOAP body, so already unescaped here) parsed as XML.
    Returns (root element or None, raw text)."""
    raw = child_text(op_elem, "inputdata") or ""
    try:
        return ET.fromstring(raw), raw
    except ET.ParseError:
        return None, raw


# ---------------------------------------------------------------------------------------------------------------
# WNJK single sign-on (SSOWebServiceSoapService, binding SSOWebServiceSoapSoap11, namespace http://tempuri.org/)

def wnjk_output(retcode, msg):
    return ('<?xml version="1.0" encoding="UTF-8"?><output><retcode>%s</retcode><msg>%s</msg></output>'
            % (escape(retcode), escape(msg)))


def wnjk_check(data, need_captcha=True):
    """Common checks on <data>: returns (retcode, msg-or-loginname)."""
    if data is None or local(data.tag) != "data":
        return "AE", "入参格式错误"
    loginid = child_text(data, "loginid") or ""
    if not loginid:
        return "AE", "用户ID为空"
    with _known_lock:
        name = KNOWN["wnjk_loginids"].get(loginid)
    if name is None:
        return "AE", "用户不存在"
    if need_captcha and not child_text(data, "captcha"):
        return "AE", "验证码为空"
    return "0", name


def wnjk_login_verify(req, op_elem):
    data, _ = parse_inputdata(op_elem)
    retcode, msg = wnjk_check(data)
    return bare_string_response("LoginVerify", wnjk_output(retcode, msg))       # msg = login name on success


def wnjk_system_closed(req, op_elem):
    data, _ = parse_inputdata(op_elem)
    retcode, msg = wnjk_check(data)
    return bare_string_response("SystemColsed", wnjk_output(retcode, "退出成功" if retcode == "0" else msg))


def wnjk_login_info_register(req, op_elem):
    # Registers loginid -> loginname (in memory, for this server's life), so a later LoginVerify accepts it.
    data, _ = parse_inputdata(op_elem)
    if data is None or local(data.tag) != "data":
        retcode, msg = "AE", "入参格式错误"
    else:
        loginid = child_text(data, "loginid") or ""
        loginname = child_text(data, "loginname") or ""
        if not loginid:
            retcode, msg = "AE", "用户ID为空"
        elif not loginname:
            retcode, msg = "AE", "用户名为空"
        else:
            with _known_lock:
                KNOWN["wnjk_loginids"][loginid] = loginname
            retcode, msg = "0", "注册成功"
    return bare_string_response("LoginInfoRegister", wnjk_output(retcode, msg))


# ---------------------------------------------------------------------------------------------------------------
# session single sign-on (AuthorityServerService, document/literal wrapped, namespace http://tempuri.org/)

def sso_login_by_session(req, op_elem):
    sid = child_text(op_elem, "sId") or ""
    cid = child_text(op_elem, "cId") or ""
    with _known_lock:
        session = KNOWN["sso_sessions"].get(sid)
    if session and session.get("cId") == cid:
        answer = {"success": "true", "userID": session.get("userID", "")}
    else:
        answer = {"success": "false", "userID": "", "message": "会话无效或已过期"}
    return '<ns:loginBySessionResponse xmlns:ns="%s"><return>%s</return></ns:loginBySessionResponse>' % (
        TEMPURI, escape(json.dumps(answer, ensure_ascii=False)))


# ---------------------------------------------------------------------------------------------------------------
# JSON services

def json_body(req):
    try:
        data = json.loads(req.body.decode("utf-8") or "{}")
    except ValueError:
        return None
    return data if isinstance(data, dict) else None


def json_answer(answer):
    return 200, "application/json; charset=utf-8", json.dumps(answer, ensure_ascii=False).encode("utf-8")


def hzyh_user_by_portal(req):
    data = json_body(req)
    if data is None:
        return json_answer({"status": "1", "message": "入参格式错误"})
    with _known_lock:
        app_ok = (data.get("appId") or "") in KNOWN["hzyh_apps"]
        staff = KNOWN["hzyh_tokens"].get(data.get("token") or "")
    if not app_ok:
        return json_answer({"status": "1", "message": "appId无效"})
    if staff is None:
        return json_answer({"status": "1", "message": "token无效或已过期"})
    return json_answer({"status": "0", "staffCode": staff, "message": "成功"})


YWQ_GRANT_POLLS = 5
YWQ_TICKETS = itertools.count(1)
YWQ_GRANTS = {}        # openId -> {"polls": polls since the QR code was issued, "granted": confirmed on the phone}


def ywq(action):
    def handler(req):
        data = json_body(req) or {}
        open_id = data.get("openId") or ""
        with _known_lock:
            if open_id not in KNOWN["ywq_openids"]:
                return json_answer({"status": "1", "message": "该OpenID未开通医网签"})
            if action == "sqEwm":
                YWQ_GRANTS[open_id] = {"polls": 0, "granted": False}
                ticket = "%s%04d" % (datetime.datetime.now().strftime("%Y%m%d%H%M%S"), next(YWQ_TICKETS))
                return json_answer({"status": "0", "message": "", "data": {"qrCode": "ywq://grant?openId=%s&ticket=%s" % (open_id, ticket)}})
            grant = YWQ_GRANTS.setdefault(open_id, {"polls": 0, "granted": False})
            if action == "grant":
                grant["granted"] = True
                return json_answer({"status": "0", "message": "已授权"})
            grant["polls"] += 1
            step = "1" if grant["granted"] or grant["polls"] >= YWQ_GRANT_POLLS else "0"
            return json_answer({"status": "0", "message": "", "beanMap": {"openId": open_id, "grantStep": step}})
    return handler


# ---------------------------------------------------------------------------------------------------------------
# dispatch tables

SOAP_HANDLERS = {
    "LoginVerify": wnjk_login_verify,
    "SystemColsed": wnjk_system_closed,
    "LoginInfoRegister": wnjk_login_info_register,
    "loginBySession": sso_login_by_session,
}

PATH_HANDLERS = {
    # ("POST", "/some/prefix"): function(req) -> (status, content_type, body_bytes)
    ("POST", "/hzyh/userByPortal"): hzyh_user_by_portal,
    ("POST", "/ywq/sqEwm"): ywq("sqEwm"),
    ("POST", "/ywq/zdSqQmCx"): ywq("zdSqQmCx"),
    ("POST", "/ywq/grant"): ywq("grant"),
}


# ---------------------------------------------------------------------------------------------------------------
# server

class Handler(BaseHTTPRequestHandler):
    server_version = "HospitalServicesStandIn/1.0"
    protocol_version = "HTTP/1.1"

    def log_message(self, fmt, *args):      # quiet on stderr; the request log is the record
        pass

    def _handle(self):
        self.body = self._read_body()
        note = ""
        try:
            status, ctype, payload, note = self._dispatch()
        except Exception as ex:            # a handler bug answers 500 and is logged, the server keeps running
            status, ctype, payload, note = 500, "text/plain; charset=utf-8", ("error: %r" % ex).encode(), "error %r" % ex
        self.send_response(status)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(payload)))
        self.end_headers()
        if self.command != "HEAD":
            self.wfile.write(payload)
        self.server.log_request_record(self, status, note)

    def _read_body(self):
        if "chunked" in (self.headers.get("Transfer-Encoding") or "").lower():
            parts = []
            while True:
                size = int(self.rfile.readline().split(b";", 1)[0].strip() or b"0", 16)
                if size == 0:
                    while self.rfile.readline() not in (b"\r\n", b"\n", b""):
                        pass
                    return b"".join(parts)
                parts.append(self.rfile.read(size))
                self.rfile.readline()
        length = int(self.headers.get("Content-Length") or 0)
        return self.rfile.read(length) if length > 0 else b""

    def _dispatch(self):
        path = self.path.split("?", 1)[0]
        for (method, prefix), fn in PATH_HANDLERS.items():
            if method == self.command and path.startswith(prefix):
                status, ctype, payload = fn(self)
                return status, ctype, payload, "path %s" % prefix
        if self.command == "POST" and self.body.lstrip()[:1] == b"<":
            return self._dispatch_soap()
        if self.command in ("GET", "HEAD") and path == "/":
            text = "services stand-in\nSOAP operations: %s\npath handlers: %s\n" % (
                ", ".join(sorted(SOAP_HANDLERS)), ", ".join("%s %s" % k for k in PATH_HANDLERS) or "none")
            return 200, "text/plain; charset=utf-8", text.encode("utf-8"), "index"
        return 404, "text/plain; charset=utf-8", b"no stand-in for this request\n", "no handler"

    def _dispatch_soap(self):
        try:
            env = ET.fromstring(self.body)
        except ET.ParseError as ex:
            return 500, "text/xml; charset=utf-8", soap_fault("Client", "bad XML: %s" % ex).encode(), "bad XML"
        body = next((c for c in env if local(c.tag) == "Body"), None)
        op_elem = next(iter(body), None) if body is not None else None
        if op_elem is None:
            return 500, "text/xml; charset=utf-8", soap_fault("Client", "no SOAP Body").encode(), "no Body"
        op = local(op_elem.tag)
        fn = SOAP_HANDLERS.get(op)
        if fn is None:
            return (500, "text/xml; charset=utf-8",
                    soap_fault("Client", "operation %s not provided by the stand-in" % op).encode(), "soap %s: unknown" % op)
        reply = fn(self, op_elem)
        note = "soap %s" % op
        inputdata = child_text(op_elem, "inputdata")
        if inputdata is not None:
            note += "\n  inputdata: " + inputdata
        return 200, "text/xml; charset=utf-8", soap_envelope(reply).encode("utf-8"), note

    do_POST = _handle
    do_GET = _handle
    do_PUT = _handle
    do_DELETE = _handle
    do_HEAD = _handle


class Server(ThreadingHTTPServer):
    daemon_threads = True

    def __init__(self, addr, log_path):
        super().__init__(addr, Handler)
        self.log_path = log_path
        self.log_lock = threading.Lock()

    def log_request_record(self, req, status, note):
        """One record per request: a header line, the note, the body indented; records end with a blank line."""
        now = datetime.datetime.now().strftime("%Y-%m-%d %H:%M:%S.%f")[:-3]
        action = req.headers.get("SOAPAction")
        lines = ["=== %s %s %s SOAPAction: %s -> %d" % (now, req.command, req.path,
                                                      action if action is not None else "(none)", status)]
        if note:
            lines.append("  " + note)
        text = req.body.decode("utf-8", errors="replace")
        lines.append("  body: " + ("(empty)" if not text else text.replace("\n", "\n        ")))
        with self.log_lock:
            with open(self.log_path, "a", encoding="utf-8") as f:
                f.write("\n".join(lines) + "\n\n")


def load_known(path, extra):
    if path and os.path.exists(path):
        with open(path, encoding="utf-8") as f:
            data = json.load(f)
        for k, v in data.items():
            if isinstance(v, dict):
                KNOWN.setdefault(k, {}).update(v)
            else:
                KNOWN[k] = v
    for item in extra or []:
        loginid, _, name = item.partition("=")
        KNOWN["wnjk_loginids"][loginid.strip()] = name.strip() or loginid.strip()


def main(argv=None):
    ap = argparse.ArgumentParser(description="stand-in for the outside hospital systems (see header comment)")
    ap.add_argument("--port", type=int, default=18080)
    ap.add_argument("--host", default="127.0.0.1")
    ap.add_argument("--log", default=os.path.join(REPO, ".run", "services.log"))
    ap.add_argument("--known", default=os.path.join(HERE, "known.json"), help="JSON data file of known ids")
    ap.add_argument("--wnjk-loginid", action="append", metavar="ID=NAME", help="add a known WNJK login id")
    ap.add_argument("--ywq-grant-polls", type=int, default=5, help="医网签: grant at this poll without a confirmation")
    args = ap.parse_args(argv)
    global YWQ_GRANT_POLLS
    YWQ_GRANT_POLLS = args.ywq_grant_polls

    load_known(args.known, args.wnjk_loginid)
    os.makedirs(os.path.dirname(os.path.abspath(args.log)), exist_ok=True)
    srv = Server((args.host, args.port), os.path.abspath(args.log))
    print("services stand-in on http://%s:%d/, log %s, WNJK login ids %s"
          % (args.host, args.port, srv.log_path, ", ".join(sorted(KNOWN["wnjk_loginids"]))), flush=True)
    try:
        srv.serve_forever()
    except KeyboardInterrupt:
        pass
    return 0


if __name__ == "__main__":
    sys.exit(main())
