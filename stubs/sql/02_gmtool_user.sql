-- Stand-in for the game server's database account that GMTool logs in with (gmtool / gmtool).
-- ALL PRIVILEGES on *.* includes SUPER, which `SET GLOBAL max_allowed_packet` / `character_set_server` need.
CREATE USER IF NOT EXISTS 'gmtool'@'localhost' IDENTIFIED BY 'gmtool';
CREATE USER IF NOT EXISTS 'gmtool'@'127.0.0.1' IDENTIFIED BY 'gmtool';
GRANT ALL PRIVILEGES ON *.* TO 'gmtool'@'localhost' WITH GRANT OPTION;
GRANT ALL PRIVILEGES ON *.* TO 'gmtool'@'127.0.0.1' WITH GRANT OPTION;
FLUSH PRIVILEGES;
