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
  Plain HTTP handlers, dispatched on the path prefix (PATH_HANDLERS):
    POST /esb          integration platform (ESB): an HL7 v2 message posted as text (EsbService.Examine_Critical_Confirm
                       at ZS_JCPTURL: critical-value confirmation PPR^PC2^PPR_PC1); answers an HL7 ACK, MSA AA when it
                       is a PPR^PC2 message with a PID segment, AE without one, AR when it is no HL7 or another type.
    POST /bsemr/sso    BSEMR nursing system single sign-on (CommonHandler.CommonPost from a "BSEMR" URL menu item):
                       checks the signed SsoRequest JSON and answers {"code","msg","data": page address}; a bad
                       signature or app id gets no "data".
  More SOAP operations:
    SynCrisisResponseInfo         睿图 exam system: critical value handled (EsbService.InvokeWebService at ZS_SFQYRTJCXTWJZ).
    YlzSynWjztxServiceService     纳龙 exam system: critical value noticed (EsbService.InvokeWebService at ZS_NLWJZFWURL).
    Criticalconfirmation          lab system: critical value confirmed (EsbService.InvokeWebService at ZS_WJZQRYXJYURL).
    PSServer                      医惠 integration platform, ESBEntry PS25011/PS20008 (WS01HttpService at ZS_YHWJZQRURL).
    POST /yitong/                 亿同 critical-value queue: handling feedback JSON (YwqrwgHandler.HttpPost at ZS_SFQYYTWJZJK).
    GET  /qywx/cgi-bin/gettoken, POST /qywx/cgi-bin/message/send
                                  WeChat Work API: access token and text message (EnterpriseWeChatHandler at ZS_QYWXURL).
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
import hashlib
import urllib.parse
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
# integration platform (ESB): HL7 v2 over HTTP

def esb_hl7(req):
    text = req.body.decode("utf-8", errors="replace")
    segs = [s for s in text.replace("\r\n", "\n").replace("\r", "\n").split("\n") if s.strip()]
    msh = segs[0].split("|") if segs and segs[0].startswith("MSH|") else None
    field = lambda n: msh[n - 1] if msh and len(msh) >= n else ""      # MSH-n (MSH-1 is the separator itself)
    if msh is None:
        code, why = "AR", "不是 HL7 消息（缺少 MSH 段）"
    elif not field(9).startswith("PPR^PC2"):
        code, why = "AR", "不支持的消息类型 " + field(9)
    elif not any(s.startswith("PID|") for s in segs[1:]):
        code, why = "AE", "缺少病人信息（PID 段）"
    else:
        code, why = "AA", "危急值确认已接收"
    now = datetime.datetime.now().strftime("%Y%m%d%H%M%S")
    ack = "MSH|^~\\&|ESB||%s||%s||ACK^PC2^ACK|ACK-%s|P|2.7\rMSA|%s|%s|%s\r" % (field(3), now, field(10), code, field(10), why)
    return 200, "application/hl7-v2; charset=utf-8", ack.encode("utf-8")


# ---------------------------------------------------------------------------------------------------------------
# BSEMR nursing system: single sign-on of a workstation user into one of its pages

def bsemr_sso(req):
    """SsoRequest {AppId, DeptCode, Page, UserId, Param, Sign}; Sign = md5 of
    "AppId=..&DeptCode=..&Page=..&UserId=..&Param=..&Key=his" (lower-case hex). The answer's data is the page
    address on this server, with a token derived from the request."""
    import hashlib
    try:
        r = json.loads(req.body.decode("utf-8"))
    except ValueError:
        r = None
    if not isinstance(r, dict):
        answer = {"code": "1", "msg": "请求格式错误"}
    else:
        f = {k: "" if r.get(k) is None else str(r.get(k)) for k in ("AppId", "DeptCode", "Page", "UserId", "Param")}
        text = "AppId=%(AppId)s&DeptCode=%(DeptCode)s&Page=%(Page)s&UserId=%(UserId)s&Param=%(Param)s&Key=his" % f
        if f["AppId"] != "his" or str(r.get("Sign") or "") != hashlib.md5(text.encode("utf-8")).hexdigest():
            answer = {"code": "1", "msg": "签名错误"}
        elif not f["Page"]:
            answer = {"code": "1", "msg": "页面为空"}
        else:
            token = hashlib.md5(("%(UserId)s:%(DeptCode)s:%(Page)s" % f).encode("utf-8")).hexdigest()[:16]
            host = req.headers.get("Host") or "127.0.0.1"
            answer = {"code": "0", "msg": "成功", "data": "http://%s/bsemr/page/%s?deptCode=%s&userId=%s&token=%s"
                      % (host, f["Page"], f["DeptCode"], f["UserId"], token)}
    return 200, "application/json; charset=utf-8", json.dumps(answer, ensure_ascii=False).encode("utf-8")


# ---------------------------------------------------------------------------------------------------------------
# Critical-value notifications (FrmWJZDJ.SendMessge and the handling step)

def soap_arg_xml(op_elem, name):
    """The XML text carried in the op's child `name` (arg0 / input), parsed; None when absent or not XML."""
    try:
        return ET.fromstring(child_text(op_elem, name) or "")
    except ET.ParseError:
        return None


def find_text(root, name):
    """Text of the first descendant named name (any namespace), stripped; "" when absent."""
    if root is not None:
        for e in root.iter():
            if local(e.tag) == name:
                return (e.text or "").strip()
    return ""


def crisis_reply(op, ok, key, msg):
    return bare_string_response(op, '<?xml version="1.0" encoding="UTF-8"?><Response><ResultCode>%s</ResultCode>'
                                    '<ResultMsg>%s</ResultMsg><Key>%s</Key></Response>' % ("0" if ok else "1", escape(msg), escape(key)))


def ruitu_crisis_response(req, op_elem):
    doc = soap_arg_xml(op_elem, "arg0")
    exam, receiver = find_text(doc, "ExamNo"), find_text(doc, "CrisisReceiver")
    ok = bool(exam and receiver and find_text(doc, "ProcessResult"))
    return crisis_reply("SynCrisisResponseInfo", ok, exam, "检查%s危急值已由%s处理" % (exam, receiver) if ok else "ExamNo/CrisisReceiver/ProcessResult 不能为空")


def nalong_crisis(req, op_elem):
    doc = soap_arg_xml(op_elem, "arg0")
    exam, doctor = find_text(doc, "ExamNo"), find_text(doc, "NoticeDoctor")
    ok = bool(exam and doctor)
    return crisis_reply("YlzSynWjztxServiceService", ok, exam, "检查%s危急值已通知%s" % (exam, doctor) if ok else "ExamNo/NoticeDoctor 不能为空")


def lis_critical_confirmation(req, op_elem):
    doc = soap_arg_xml(op_elem, "arg0")
    apply_no, name = find_text(doc, "ELECTR_REQUISITION_NO"), find_text(doc, "CONFIRMER_NAME")
    ok = find_text(doc, "Fid") == "PS20008" and bool(apply_no and name)
    return crisis_reply("Criticalconfirmation", ok, apply_no, "检验申请%s危急值已由%s确认" % (apply_no, name) if ok else "Fid/ELECTR_REQUISITION_NO/CONFIRMER_NAME 不正确")


def yh_ps_server(req, op_elem):
    """医惠 platform PSServer: ESBEntry in `input`; answers an ESBEntry with RetInfo (RetCode 1 = success)."""
    doc = soap_arg_xml(op_elem, "input")
    fid, apply_no = find_text(doc, "Fid"), find_text(doc, "ELECTR_REQUISITION_NO")
    ok = fid in ("PS25011", "PS20008") and bool(apply_no)
    out = ("<ESBEntry><RetInfo><RetCode>%s</RetCode><RetCon>%s</RetCon></RetInfo><MessageHeader><Fid>%s</Fid></MessageHeader></ESBEntry>"
           % ("1" if ok else "0", escape("申请单%s确认消息已接收" % apply_no if ok else "Fid 或申请单号不正确"), escape(fid)))
    return '<PSServerResponse xmlns="%s"><output>%s</output></PSServerResponse>' % (TEMPURI, escape(out))


def yitong_feedback(req):
    try:
        data = json.loads(req.body.decode("utf-8"))
    except ValueError:
        data = None
    missing = [k for k in ("feedbackId", "reqId", "responseStaff", "responseTime") if not isinstance(data, dict) or data.get(k) in (None, "")]
    if missing:
        reply = {"code": 400, "msg": "缺少字段：" + ",".join(missing)}
    else:
        reply = {"code": 200, "msg": "接收成功", "data": {"feedbackId": data["feedbackId"], "riskId": data.get("riskId"), "flag": data.get("flag")}}
    return 200, "application/json; charset=utf-8", json.dumps(reply, ensure_ascii=False).encode("utf-8")


QYWX_CORPS = {"ww7a3c0d1e2f": "wjz-demo-secret"}        # corpid -> application secret (demo parameters ZS_QYWXCORPID/SECRET)


def qywx_token(corpid):
    return "tk" + hashlib.sha1((corpid + QYWX_CORPS.get(corpid, "")).encode()).hexdigest()[:24]


def qywx_gettoken(req):
    q = urllib.parse.parse_qs(urllib.parse.urlsplit(req.path).query)
    corpid, secret = q.get("corpid", [""])[0], q.get("corpsecret", [""])[0]
    if corpid not in QYWX_CORPS:
        reply = {"errcode": 40013, "errmsg": "invalid corpid"}
    elif QYWX_CORPS[corpid] != secret:
        reply = {"errcode": 40001, "errmsg": "invalid credential"}
    else:
        reply = {"errcode": 0, "errmsg": "ok", "access_token": qywx_token(corpid), "expires_in": 7200}
    return 200, "application/json; charset=utf-8", json.dumps(reply).encode()


def qywx_message_send(req):
    token = urllib.parse.parse_qs(urllib.parse.urlsplit(req.path).query).get("access_token", [""])[0]
    try:
        msg = json.loads(req.body.decode("utf-8"))
    except ValueError:
        msg = {}
    if token not in [qywx_token(c) for c in QYWX_CORPS]:
        reply = {"errcode": 40014, "errmsg": "invalid access_token"}
    elif msg.get("msgtype") != "text" or not (msg.get("text") or {}).get("content"):
        reply = {"errcode": 44004, "errmsg": "empty content"}
    elif not msg.get("touser"):
        reply = {"errcode": 40003, "errmsg": "invalid userid", "invaliduser": ""}
    else:
        reply = {"errcode": 0, "errmsg": "ok", "invaliduser": "", "msgid": hashlib.sha1(req.body).hexdigest()[:16]}
    return 200, "application/json; charset=utf-8", json.dumps(reply).encode()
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
    "SynCrisisResponseInfo": ruitu_crisis_response,
    "YlzSynWjztxServiceService": nalong_crisis,
    "Criticalconfirmation": lis_critical_confirmation,
    "PSServer": yh_ps_server,
    "loginBySession": sso_login_by_session,
}

PATH_HANDLERS = {
    # ("POST", "/some/prefix"): function(req) -> (status, content_type, body_bytes)
    ("POST", "/esb"): esb_hl7,
    ("POST", "/bsemr/sso"): bsemr_sso,
    ("POST", "/yitong/"): yitong_feedback,
    ("GET", "/qywx/cgi-bin/gettoken"): qywx_gettoken,
    ("POST", "/qywx/cgi-bin/message/send"): qywx_message_send,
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
