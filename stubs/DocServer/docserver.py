#!/usr/bin/env python3
# 代替文档 Web 服务器（mediashare/mediaFile/*.jsp）：该服务器无法取得，此处只做被调用页面的实际工作。
# Upfile.jsp 把 WebClient.UploadFile 的 multipart POST 存为 FileStore 目录下 Floder 目录中的 File 文件；
# MediaImage.jsp 答以 FileStore 中名为 ID 的已存图片，AdminHeadPic.jsp 答以名为 ID 去掉 .jpg 的头像（没有时 404）。
# 用法：python3 stubs/DocServer/docserver.py [FileStore 目录，默认 filestore] [端口，默认 8089]
import glob
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlsplit

STORE = sys.argv[1] if len(sys.argv) > 1 else 'filestore'
PORT = int(sys.argv[2]) if len(sys.argv) > 2 else 8089


class DocHandler(BaseHTTPRequestHandler):
    def page(self):
        url = urlsplit(self.path)
        return os.path.basename(url.path), {k: v[0] for k, v in parse_qs(url.query).items()}

    def answer(self, code, body=b'', content_type='text/plain'):
        self.send_response(code)
        self.send_header('Content-Type', content_type)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        name, args = self.page()
        body = self.rfile.read(int(self.headers.get('Content-Length', 0)))
        boundary = self.headers.get_param('boundary')
        if name != 'Upfile.jsp' or not args.get('File') or not boundary:
            return self.answer(404)
        # 第一个部分：头与内容以空行分开，内容后的 \r\n 属于分界
        part = body.split(b'--' + boundary.encode())[1]
        data = part.split(b'\r\n\r\n', 1)[1][:-2]
        folder = os.path.join(STORE, os.path.basename(args.get('Floder', '')))
        os.makedirs(folder, exist_ok=True)
        with open(os.path.join(folder, os.path.basename(args['File'])), 'wb') as f:
            f.write(data)
        self.answer(200, b'1')

    def do_GET(self):
        name, args = self.page()
        found = []
        if name in ('MediaImage.jsp', 'AdminHeadPic.jsp') and args.get('ID'):
            stored = os.path.basename(args['ID'])
            if name == 'AdminHeadPic.jsp':  # 头像按编号存放（stubs/RPC），ID 为 "编号.jpg"
                stored = os.path.splitext(stored)[0]
            pattern = os.path.join(glob.escape(STORE), '**', glob.escape(stored))
            found = glob.glob(pattern, recursive=True)
        if not found:
            return self.answer(404)
        with open(found[0], 'rb') as f:
            self.answer(200, f.read(), 'image/jpeg')


HTTPServer(('127.0.0.1', PORT), DocHandler).serve_forever()
