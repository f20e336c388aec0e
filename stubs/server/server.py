#!/usr/bin/env python3
"""Stand-in for the vendor's servers of HDM9000.exe and HDM9000Downloader.exe.

It replaces the downloads server (www.downloads.example: /hdm9000/*.php, the
newest HDM9000.exe, the manual) and the update server (www.update-server.example:
/script/*.php), as the programs' code expects them.
The programs reach it as their HTTP proxy (http_proxy=http://127.0.0.1:PORT):
it answers by path for any host, accepts plain paths too, and never connects
anywhere.  Python 3 standard library only.

    python3 server.py [--port N] [--proxy-user U --proxy-pass P]
                      [--exe FILE --exe-version a.b.c] [--work DIR]

Environment fallbacks: HDM_STUB_PORT, HDM_STUB_PROXY_USER, HDM_STUB_PROXY_PASS,
HDM_STUB_EXE, HDM_STUB_EXE_VERSION, HDM_STUB_WORK.  At start the seed (seed/
schema.sql and seed/files/) is copied into the working folder (default: a new
temporary folder); a run changes that copy only: server.sqlite3 (from
schema.sql), files/ (update/ is the update server's offer, HDM9000_manual.pdf),
uploads/ (upload.php) and logs/ (logupload.php).  --exe/--exe-version: the file
offered as the newest HDM9000.exe (check_new_exe.php answers that version;
without --exe it answers the caller's own version and get_new_exe.php has no
file).  --port 0 picks a free port.  Prints "listening on PORT" when ready and
logs each request line to stderr.
"""
import argparse, base64, contextlib, datetime, hashlib, http.server, json, os, re, secrets
import shutil, sqlite3, sys, tempfile, threading, time, urllib.parse

SEED = os.path.join(os.path.dirname(os.path.abspath(__file__)), "seed")
OPT_COLS = {0: "opt_euro", 1: "opt_truck", 2: "opt_aiming"}
OPT_NAMES = {"EU": 0, "DPF": 1, "AIM": 2}
APPLIED = "申込済"          # option applied, not paid (shown as is by MainForm)
NOT_REGISTERED = "この機器は登録されていません。販売店にお問い合わせください。"
EXE_PATH = "/hdm_bin/exe/HDM9000.exe"
USER_FIELDS = {  # UserInfo property (Json.NET name) -> column
    "ComName": "m02_com_name", "ComKana": "m02_com_kana", "SecName": "m02_sec_name",
    "TantouName": "m02_tantou_name", "TantouKana": "m02_tantou_kana", "Post": "m02_post",
    "PrefCd": "m02_pref_cd", "PrefNm": "m02_pref_nm", "City": "m02_city", "Tel": "m02_tel",
    "Fax": "m02_fax", "Mail": "m02_mail"}
QUESTION_FIELDS = {"Question1": "t11_question_1", "Answer1": "t11_answer_1",
                   "Question2": "t11_question_2", "Answer2": "t11_answer_2"}
CFG = argparse.Namespace()
LOCK = threading.Lock()
SESSIONS = {}   # update-server session (cookie, or "-") -> {"files": [...], "dir": str}


def now():
    return datetime.datetime.now().strftime("%Y-%m-%d %H:%M:%S")


@contextlib.contextmanager
def db(readonly=False):
    """A connection to the working copy of the data; commits unless it fails."""
    path = os.path.join(CFG.work, "server.sqlite3")
    con = sqlite3.connect("file:%s?mode=ro" % path if readonly else path, uri=readonly)
    con.row_factory = sqlite3.Row
    try:
        with con:
            yield con
    finally:
        con.close()


def machine(con, serial):
    return con.execute("SELECT * FROM m01_machine WHERE m01_serial_no = ?", (serial,)).fetchone()


def user_row(con, serial):
    """The row that UserInfo.setObjValue reads, or None when no user is registered."""
    row = con.execute(
        "SELECT m01_machine.*, m02_user.*, t11_question_1, t11_answer_1, t11_question_2,"
        " t11_answer_2 FROM m01_machine JOIN m02_user ON m02_id = m01_user_id"
        " LEFT JOIN t11_question ON t11_serial_no = m01_serial_no"
        " WHERE m01_serial_no = ?", (serial,)).fetchone()
    return None if row is None else {k: ("" if row[k] is None else row[k]) for k in row.keys()}


def update_files():
    """The update server's offer: every file under files/update, sorted, named
    relative to the drive root with backslashes."""
    root = os.path.join(CFG.work, "files", "update")
    out = []
    for d, dirs, names in os.walk(root):
        dirs.sort()
        for n in sorted(names):
            p = os.path.join(d, n)
            out.append((os.path.relpath(p, root).replace(os.sep, "\\"), p))
    return out


def file_record(name, path):
    """284 bytes as DLForm.cs reads them: name 248, size 4 (big-endian),
    time stamp 15 (yyyyMMddHHmmss + NUL), encrypted flag 1, MD5 16."""
    data = open(path, "rb").read()
    stamp = time.strftime("%Y%m%d%H%M%S", time.gmtime(os.path.getmtime(path))).encode()
    return (name.encode("ascii").ljust(248, b"\0") + len(data).to_bytes(4, "big")
            + stamp.ljust(15, b"\0") + b"\0" + hashlib.md5(data).digest())


def parse_multipart(body, ctype):
    """[(headers dict, name, filename, content)] of a multipart/form-data body."""
    m = re.search(r'boundary="?([^";]+)"?', ctype or "")
    if not m:
        return []
    parts = []
    for chunk in body.split(b"--" + m.group(1).encode())[1:]:
        if chunk.startswith(b"--"):
            break
        head, _, content = chunk.partition(b"\r\n\r\n")
        if content.endswith(b"\r\n"):
            content = content[:-2]
        headers = {}
        for line in head.decode("utf-8", "replace").split("\r\n"):
            k, _, v = line.partition(":")
            if v:
                headers[k.strip().lower()] = v.strip()
        disp = headers.get("content-disposition", "")
        name = re.search(r'\bname="([^"]*)"', disp)
        fname = re.search(r'filename="([^"]*)"', disp)
        parts.append((headers, name and name.group(1), fname and fname.group(1), content))
    return parts


def safe_name(name):
    name = re.split(r"[\\/]", name or "")[-1].strip().strip('"')
    return name if name not in ("", ".", "..") else "unnamed"


# ---- JSON actions under /hdm9000/: answer [true, data, message] ----

def a_get_new_exe(p, host):
    if not CFG.exe:
        return [True, None, "現在ダウンロードできるHDM9000.exeはありません。"]
    if str(p.get("machine_kb", "")) != "9":
        return [True, None, "対象機種のプログラムはありません。"]
    return [True, "http://%s%s" % (host, EXE_PATH), ""]


def a_check_new_exe(p, host):
    if CFG.exe:  # the version on offer, else the caller's own: nothing newer
        return [True, CFG.exe_version, ""]
    return [True, "%s.%s.%s" % (p.get("v1", 0), p.get("v2", 0), p.get("v3", 0)), ""]


def a_get_machine_data(p, host):
    with db(True) as con:
        row = machine(con, str(p.get("serial_no", "")))
    if row is None or row["m01_pass_key"] != str(p.get("password", "")):
        return [True, None, NOT_REGISTERED]
    return [True, dict(row), ""]


def a_get_user_data(p, host):
    with db(True) as con:
        row = user_row(con, str(p.get("serial_no", "")))
    return [True, [row], ""] if row else [True, None, ""]


def a_get_data(p, host):
    sql = str(p.get("Sql", "")).strip()
    if not sql.upper().startswith("SELECT"):
        return [True, None, "SELECT文のみ実行できます。"]
    try:
        with db(True) as con:
            return [True, [dict(r) for r in con.execute(sql)], ""]
    except sqlite3.Error as e:
        return [True, None, str(e)]


def a_regist_user_data(p, host):
    info = p.get("Info") or {}
    serial = str(info.get("SerialNo") or "")
    vals = {c: str(info.get(k) or "").strip() for k, c in USER_FIELDS.items()}
    if not vals["m02_com_name"] or not vals["m02_tantou_name"] or not vals["m02_mail"]:
        return [True, None, "会社名、担当者名、メールアドレスを入力してください。"]
    with LOCK, db() as con:
        m = machine(con, serial)
        if m is None:
            return [True, None, NOT_REGISTERED]
        pref = con.execute("SELECT m04_name FROM m04_pref WHERE m04_id = ?",
                           (vals["m02_pref_cd"],)).fetchone()
        if pref:
            vals["m02_pref_nm"] = pref[0]
        uid = m["m01_user_id"]
        if not con.execute("SELECT 1 FROM m02_user WHERE m02_id = ?", (uid,)).fetchone():
            uid = con.execute("INSERT INTO m02_user (m02_reg_ymd) VALUES (?)", (now(),)).lastrowid
        con.execute("UPDATE m02_user SET %s, m02_agree_ymd = CASE m02_agree_ymd WHEN '' THEN ?"
                    " ELSE m02_agree_ymd END WHERE m02_id = ?"
                    % ", ".join(c + " = ?" for c in vals), (*vals.values(), now(), uid))
        con.execute("UPDATE m01_machine SET m01_user_id = ?, m01_buy_place = ?,"
                    " m01_reg_ymd = CASE m01_reg_ymd WHEN '' THEN ? ELSE m01_reg_ymd END"
                    " WHERE m01_serial_no = ?",
                    (uid, str(info.get("BuyPlace") or "").strip(), now(), serial))
        if p.get("mailsend"):
            con.execute("UPDATE m01_machine SET m01_sendmail_ymd = ? WHERE m01_serial_no = ?",
                        (now(), serial))
        q = [str(info.get(k) or "") for k in QUESTION_FIELDS]
        if any(q):  # the questionnaire is sent only when it was shown
            con.execute("INSERT OR REPLACE INTO t11_question VALUES (?, ?, ?, ?, ?)", (serial, *q))
        return [True, [user_row(con, serial)], ""]


def a_entry_option(p, host):
    serial, opt = str(p.get("serial", "")), p.get("opt")
    opt = OPT_NAMES.get(opt, opt) if isinstance(opt, str) and not opt.isdigit() else opt
    try:
        opt = int(opt)
    except (TypeError, ValueError):
        opt = -1
    if opt not in OPT_COLS:
        return [True, None, None, "オプションの指定が正しくありません。"]
    with LOCK, db() as con:
        if machine(con, serial) is None:
            return [True, None, None, NOT_REGISTERED]
        con.execute("INSERT OR IGNORE INTO t12_option VALUES (?, ?, ?, ?, ?)",
                    (serial, opt, APPLIED, 1 if p.get("mailsend") else 0, now()))
        status = con.execute("SELECT t12_status FROM t12_option WHERE t12_serial_no = ?"
                             " AND t12_opt = ?", (serial, opt)).fetchone()[0]
    return [True, True, status, ""]


ACTIONS = {"get_new_exe.php": a_get_new_exe, "check_new_exe.php": a_check_new_exe,
           "get_machine_data.php": a_get_machine_data, "get_user_data.php": a_get_user_data,
           "get_data.php": a_get_data, "regist_user_data.php": a_regist_user_data,
           "entry_option.php": a_entry_option}


class Handler(http.server.BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    server_version = "hdm9000-stub/1.0"

    def answer(self, code, body=b"", ctype="text/html; charset=UTF-8", headers=()):
        if isinstance(body, str):
            body = body.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        for k, v in headers:
            self.send_header(k, v)
        self.end_headers()
        if self.command != "HEAD":
            self.wfile.write(body)

    def send_file(self, path, ctype):
        if not path or not os.path.isfile(path):
            return self.answer(404, "not found")
        self.answer(200, open(path, "rb").read(), ctype)

    def read_body(self):
        if "chunked" in self.headers.get("Transfer-Encoding", "").lower():
            data = b""
            while True:
                size = int(self.rfile.readline().split(b";")[0].strip() or b"0", 16)
                if size == 0:
                    while self.rfile.readline() not in (b"\r\n", b"\n", b""):
                        pass
                    return data
                data += self.rfile.read(size)
                self.rfile.readline()
        return self.rfile.read(int(self.headers.get("Content-Length") or 0))

    def authorized(self):
        if not CFG.proxy_user:
            return True
        want = base64.b64encode(("%s:%s" % (CFG.proxy_user, CFG.proxy_pass)).encode()).decode()
        got = self.headers.get("Proxy-Authorization", "").split()
        return len(got) == 2 and got[0].lower() == "basic" and got[1] == want

    def deny(self):
        self.answer(407, "proxy authentication required",
                    headers=[("Proxy-Authenticate", 'Basic realm="hdm9000-stub"')])

    def do_CONNECT(self):
        self.close_connection = True
        if not self.authorized():
            return self.deny()
        self.answer(502, "this stand-in proxy never connects anywhere")

    def do_GET(self):
        self.handle_any()

    do_HEAD = do_POST = do_GET

    def handle_any(self):
        url = urllib.parse.urlsplit(self.path)
        host = url.netloc or self.headers.get("Host") or "www.downloads.example"
        path = url.path or "/"
        body = self.read_body()
        if not self.authorized():
            return self.deny()
        ctype = self.headers.get("Content-Type", "")
        form = {k: v[0] for k, v in urllib.parse.parse_qs(
            body.decode("utf-8", "replace"), keep_blank_values=True).items()} \
            if "urlencoded" in ctype else {}
        name = path.rsplit("/", 1)[-1]
        if path in ("/hdm9000/", "/hdm9000", "/hdm_usr/"):
            return self.answer(200, "<html><body>HDM9000 (stand-in)</body></html>")
        if path == EXE_PATH:
            return self.send_file(CFG.exe, "application/octet-stream")
        if path == "/hdm_bin/manual/HDM9000_manual.pdf":
            return self.send_file(os.path.join(CFG.work, "files", "HDM9000_manual.pdf"),
                                  "application/pdf")
        if self.command != "POST":
            return self.answer(404, "not found")
        if path.startswith("/hdm9000/"):
            return self.downloads(name, body, ctype, form, host)
        if path.startswith("/script/"):
            return self.update_server(name, body, ctype, form)
        self.answer(404, "not found")

    def downloads(self, name, body, ctype, form, host):
        js = lambda obj: self.answer(200, json.dumps(obj, ensure_ascii=False),
                                     "application/json; charset=utf-8")
        if name in ACTIONS:
            part = [c for h, n, f, c in parse_multipart(body, ctype) if n == "JSON"]
            try:
                req = json.loads(part[0].decode("utf-8").strip())
            except (IndexError, ValueError):
                return self.answer(400, "JSON part missing")
            return js(ACTIONS[name](req.get("Parameter") or {}, host))
        if name == "tp_connect.php":
            return self.answer(200, "True")
        if name in ("getlimit.php", "setlimit.php"):  # licence server: always refuses
            return js({"serial": form.get("serial", ""), "start_date": "", "end_date": "",
                       "warran_end_date": "", "opt_euro": "", "opt_truck": ""})
        if name == "get_status.php":
            serial = form.get("serial", "")
            res = {"serial": serial, "opt_euro": "", "opt_truck": "", "opt_aiming": ""}
            with db(True) as con:
                for opt, status in con.execute("SELECT t12_opt, t12_status FROM t12_option"
                                               " WHERE t12_serial_no = ?", (serial,)):
                    res[OPT_COLS[opt]] = status
            return js(res)
        if name == "upload.php":
            return self.store(body, ctype, os.path.join(CFG.work, "uploads"))
        self.answer(404, "not found")

    def store(self, body, ctype, folder):
        files = [(f, c) for h, n, f, c in parse_multipart(body, ctype) if f is not None]
        if not files:
            return self.answer(400, "no file")
        os.makedirs(folder, exist_ok=True)
        for fname, content in files:
            with open(os.path.join(folder, safe_name(fname)), "wb") as fh:
                fh.write(content)
        self.answer(200, "OK")

    def update_server(self, name, body, ctype, form):
        cookie = re.search(r"HDMUPD=(\w+)", self.headers.get("Cookie", ""))
        key = cookie.group(1) if cookie else "-"
        sess = SESSIONS.setdefault(key, {"files": None, "dir": ""})
        bin_ = lambda data, headers=(): self.answer(200, data, "application/octet-stream", headers)
        if name == "update.php":
            with db(True) as con:
                m = machine(con, form.get("serial", ""))
            if m is None:
                return bin_(b"U\0")
            if m["m01_pass_key"] != form.get("pwd", ""):
                return bin_(b"I\0")
            files = update_files()
            token = secrets.token_hex(8)
            SESSIONS[token] = {"files": files, "dir": sess["dir"]}
            data = b"L\0" + len(files).to_bytes(2, "big") + b"".join(
                file_record(n, p) for n, p in files)
            return bin_(data, [("Set-Cookie", "HDMUPD=%s; path=/" % token)])
        if name == "get.php":
            f = int(form.get("f", "-1")) if re.fullmatch(r"-?\d+", form.get("f", "")) else -1
            if f < 0:  # end of the session
                SESSIONS.pop(key, None)
                return bin_(b"OK")
            files = sess["files"] or update_files()
            if f >= len(files) or not os.path.isfile(files[f][1]):
                return self.answer(404, "no such file")
            return bin_(b"BF" + open(files[f][1], "rb").read())
        if name == "logsetdir.php":
            parts = [p for p in re.split(r"[\\/]+", form.get("dir", ""))
                     if p not in ("", ".", "..") and not p.endswith(":")]
            sess["dir"] = os.path.join(*parts) if parts else ""
            return bin_(b"OK")
        if name == "logupload.php":
            return self.store(body, ctype, os.path.join(CFG.work, "logs", sess["dir"]))
        self.answer(404, "not found")


def main():
    e = os.environ.get
    ap = argparse.ArgumentParser(description="HDM9000 vendor servers (stand-in)")
    ap.add_argument("--port", type=int, default=int(e("HDM_STUB_PORT", "8080")))
    ap.add_argument("--proxy-user", default=e("HDM_STUB_PROXY_USER", ""))
    ap.add_argument("--proxy-pass", default=e("HDM_STUB_PROXY_PASS", ""))
    ap.add_argument("--exe", default=e("HDM_STUB_EXE", ""))
    ap.add_argument("--exe-version", default=e("HDM_STUB_EXE_VERSION", ""))
    ap.add_argument("--work", default=e("HDM_STUB_WORK", ""))
    ap.parse_args(namespace=CFG)
    if CFG.exe:
        CFG.exe = os.path.abspath(CFG.exe)
        if not os.path.isfile(CFG.exe):
            ap.error("--exe: no such file: " + CFG.exe)
    if CFG.exe and not CFG.exe_version:
        ap.error("--exe needs --exe-version")
    if CFG.exe_version and not re.fullmatch(r"\d+\.\d+\.\d+", CFG.exe_version):
        ap.error("--exe-version must be a.b.c")
    CFG.work = os.path.abspath(CFG.work or tempfile.mkdtemp(prefix="hdm9000-server-"))
    os.makedirs(CFG.work, exist_ok=True)
    shutil.copytree(os.path.join(SEED, "files"), os.path.join(CFG.work, "files"),
                    dirs_exist_ok=True)
    dbfile = os.path.join(CFG.work, "server.sqlite3")
    if os.path.exists(dbfile):
        os.remove(dbfile)
    with db() as con:
        con.executescript(open(os.path.join(SEED, "schema.sql"), encoding="utf-8").read())
    srv = http.server.ThreadingHTTPServer(("127.0.0.1", CFG.port), Handler)
    srv.daemon_threads = True
    print("listening on %d" % srv.server_address[1], flush=True)
    print("working folder: " + CFG.work, file=sys.stderr, flush=True)
    try:
        srv.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
