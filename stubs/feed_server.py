#!/usr/bin/env python3
"""Stand-in for the sports stats feed server, which can't be had here.

A small HTTP server on 127.0.0.1. SolveLia Reader reaches it through the http_proxy setting, so the
request line holds the program's whole QUERY_URL; the server answers its key, client_code and date
with the games XML that ReadFeed reads: a root element with one <game> a game of that league on that
date. The games come from a JSON data file, read again on every request, so a game can move on
between two reads. Each entry is an object with "league" (the client_code), "date" (yyyy-mm-dd) and
the game's fields: game_id, visiting_team_code, home_team_code, visiting_team_name,
home_team_name, visiting_team_city, home_team_city, started, final, shootout,
visiting_goal_count, home_goal_count, period, schedule_time. true and false are sent as 1 and 0.
A key other than the one given at the start is refused with 403.

    python3 stubs/feed_server.py --port 8765 --key KEY --games games.json
"""
import argparse
import json
import os
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

FIELDS = ('game_id', 'visiting_team_code', 'home_team_code', 'visiting_team_name', 'home_team_name',
          'visiting_team_city', 'home_team_city', 'started', 'final', 'shootout',
          'visiting_goal_count', 'home_goal_count', 'period', 'schedule_time')


def load_games(path):
    if not os.path.exists(path):
        return []
    with open(path, encoding='utf-8') as f:
        return json.load(f)


def games_xml(games, league, date):
    root = ET.Element('games')
    for game in games:
        if game.get('league') != league or game.get('date') != date:
            continue
        node = ET.SubElement(root, 'game')
        for field in FIELDS:
            if field in game:
                value = game[field]
                ET.SubElement(node, field).text = str(int(value)) if isinstance(value, bool) else str(value)
    return ET.tostring(root, encoding='utf-8', xml_declaration=True)


class FeedHandler(BaseHTTPRequestHandler):
    def do_GET(self):
        query = {name: values[0] for name, values in parse_qs(urlsplit(self.path).query).items()}
        if query.get('key') != self.server.key:
            self.send_error(403, 'Invalid key')
            return
        body = games_xml(load_games(self.server.games), query.get('client_code'), query.get('date'))
        self.send_response(200)
        self.send_header('Content-Type', 'text/xml; charset=utf-8')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)


def main():
    parser = argparse.ArgumentParser(description='Stand-in for the stats feed server.')
    parser.add_argument('--port', type=int, default=8765)
    parser.add_argument('--key', required=True)
    parser.add_argument('--games', required=True, help='the JSON games data file')
    args = parser.parse_args()
    server = ThreadingHTTPServer(('127.0.0.1', args.port), FeedHandler)
    server.key, server.games = args.key, args.games
    server.serve_forever()


if __name__ == '__main__':
    main()
