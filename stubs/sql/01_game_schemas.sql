-- Stand-in for the game server's MariaDB schemas: only the tables and columns GMTool reads and writes.
-- Game text columns are latin1 (the game keeps GBK bytes in them; GMTool runs `set names latin1`).
-- Load with: cat stubs/sql/*.sql | mysql -uroot

CREATE DATABASE IF NOT EXISTS d_taiwan DEFAULT CHARACTER SET latin1;
CREATE DATABASE IF NOT EXISTS taiwan_login DEFAULT CHARACTER SET latin1;
CREATE DATABASE IF NOT EXISTS taiwan_cain DEFAULT CHARACTER SET latin1;
CREATE DATABASE IF NOT EXISTS taiwan_cain_2nd DEFAULT CHARACTER SET latin1;
CREATE DATABASE IF NOT EXISTS taiwan_billing DEFAULT CHARACTER SET latin1;
CREATE DATABASE IF NOT EXISTS d_guild DEFAULT CHARACTER SET latin1;
CREATE DATABASE IF NOT EXISTS taiwan_cain_auction_gold DEFAULT CHARACTER SET latin1;
CREATE DATABASE IF NOT EXISTS taiwan_cain_auction_cera DEFAULT CHARACTER SET latin1;
CREATE DATABASE IF NOT EXISTS taiwan_game_event DEFAULT CHARACTER SET latin1;

-- d_taiwan ------------------------------------------------------------------------------------

CREATE TABLE IF NOT EXISTS d_taiwan.accounts (
  UID int NOT NULL AUTO_INCREMENT,
  accountname varchar(30) NOT NULL DEFAULT '',
  password varchar(32) NOT NULL DEFAULT '',
  PRIMARY KEY (UID),
  UNIQUE KEY accountname (accountname)
) ENGINE=InnoDB AUTO_INCREMENT=18000000 DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS d_taiwan.member_info (
  m_id int NOT NULL AUTO_INCREMENT,
  user_id varchar(30) NOT NULL DEFAULT '',
  user_name varchar(30) NOT NULL DEFAULT '',
  first_ssn varchar(6) NOT NULL DEFAULT '',
  second_ssn varchar(7) NOT NULL DEFAULT '',
  passwd varchar(32) NOT NULL DEFAULT '',
  mobile_no varchar(20) NOT NULL DEFAULT '',
  reg_date int NOT NULL DEFAULT 0,
  email varchar(100) NOT NULL DEFAULT '',
  q_no tinyint unsigned NOT NULL DEFAULT 0,
  q_answer varchar(100) NOT NULL DEFAULT '',
  updt_date datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  state tinyint unsigned NOT NULL DEFAULT 0,
  nickname varchar(30) NOT NULL DEFAULT '',
  email_yn varchar(1) NOT NULL DEFAULT 'N',
  ssn_check tinyint unsigned NOT NULL DEFAULT 0,
  slot int NOT NULL DEFAULT 0,
  last_play_time datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  hangame_flag tinyint unsigned NOT NULL DEFAULT 0,
  hanmon_flag tinyint unsigned NOT NULL DEFAULT 0,
  m_type tinyint unsigned NOT NULL DEFAULT 0,
  PRIMARY KEY (m_id)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS d_taiwan.member_punish_info (
  m_id int NOT NULL,
  punish_type int NOT NULL DEFAULT 0,
  occ_time datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  punish_value int NOT NULL DEFAULT 0,
  apply_flag int NOT NULL DEFAULT 0,
  start_time datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  end_time datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  admin_id varchar(30) NOT NULL DEFAULT '',
  reason varchar(255) NOT NULL DEFAULT '',
  PRIMARY KEY (m_id)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS d_taiwan.limit_create_character (
  m_id int NOT NULL,
  count int NOT NULL DEFAULT 0,
  PRIMARY KEY (m_id)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS d_taiwan.dnf_event_info (
  event_id int NOT NULL,
  event_explain varchar(255) NOT NULL DEFAULT '',
  PRIMARY KEY (event_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS d_taiwan.dnf_event_log (
  log_id int NOT NULL AUTO_INCREMENT,
  event_type tinyint unsigned NOT NULL DEFAULT 0,
  parameter1 int NOT NULL DEFAULT 0,
  parameter2 int NOT NULL DEFAULT 0,
  occ_time int NOT NULL DEFAULT 0,
  start_time int NOT NULL DEFAULT 0,
  end_time int NOT NULL DEFAULT 0,
  etc varchar(255) NOT NULL DEFAULT '',
  event_flag int NOT NULL DEFAULT 0,
  expl varchar(255) NOT NULL DEFAULT '',
  m_id int NOT NULL DEFAULT 0,
  server_id int NOT NULL DEFAULT 0,
  PRIMARY KEY (log_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- taiwan_login --------------------------------------------------------------------------------

CREATE TABLE IF NOT EXISTS taiwan_login.login_account_3 (
  m_id int NOT NULL,
  login_status tinyint unsigned NOT NULL DEFAULT 0,
  login_ip varchar(20) NOT NULL DEFAULT '',
  last_login_date datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  PRIMARY KEY (m_id)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS taiwan_login.member_play_info (
  m_id int NOT NULL,
  occ_date date NOT NULL DEFAULT '0000-00-00',
  play_time int NOT NULL DEFAULT 0,
  play_count int NOT NULL DEFAULT 0,
  used_fatigue int NOT NULL DEFAULT 0,
  trade_cnt int NOT NULL DEFAULT 0,
  mac_addr varchar(20) NOT NULL DEFAULT '',
  PRIMARY KEY (m_id, occ_date)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS taiwan_login.churn_member_info (
  m_id int NOT NULL,
  accrue_cera int NOT NULL DEFAULT 0,
  last_update_time int NOT NULL DEFAULT 0,
  PRIMARY KEY (m_id)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS taiwan_login.member_login (
  m_id int NOT NULL,
  trade_gold_daily bigint NOT NULL DEFAULT 0,
  dungeon_gain_gold bigint NOT NULL DEFAULT 0,
  PRIMARY KEY (m_id)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS taiwan_login.gm_manifest (
  m_id int NOT NULL,
  level int NOT NULL DEFAULT 0,
  PRIMARY KEY (m_id)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

-- taiwan_cain ---------------------------------------------------------------------------------

CREATE TABLE IF NOT EXISTS taiwan_cain.charac_info (
  charac_no int NOT NULL AUTO_INCREMENT,
  m_id int NOT NULL DEFAULT 0,
  charac_name varchar(20) CHARACTER SET latin1 COLLATE latin1_bin NOT NULL DEFAULT '',
  lev tinyint unsigned NOT NULL DEFAULT 1,
  job tinyint unsigned NOT NULL DEFAULT 0,
  grow_type tinyint unsigned NOT NULL DEFAULT 0,
  expert_job tinyint unsigned NOT NULL DEFAULT 0,
  inven_weight int NOT NULL DEFAULT 0,
  max_fatigue int NOT NULL DEFAULT 0,
  delete_flag tinyint unsigned NOT NULL DEFAULT 0,
  PRIMARY KEY (charac_no),
  KEY m_id (m_id),
  KEY charac_name (charac_name)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS taiwan_cain.charac_stat (
  charac_no int NOT NULL,
  last_play_time datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  luck_point int NOT NULL DEFAULT 0,
  HP int NOT NULL DEFAULT 0,
  fatigue int NOT NULL DEFAULT 0,
  premium_fatigue int NOT NULL DEFAULT 0,
  fatigue_battery_charging int NOT NULL DEFAULT 0,
  fatigue_grownup_buff int NOT NULL DEFAULT 0,
  add_slot_flag int NOT NULL DEFAULT 0,
  expert_job_exp int NOT NULL DEFAULT 0,
  village int NOT NULL DEFAULT 0,
  village_prev int NOT NULL DEFAULT 0,
  last_play_dungeon_index int NOT NULL DEFAULT 0,
  trade_gold_total bigint NOT NULL DEFAULT 0,
  trade_gold_daily bigint NOT NULL DEFAULT 0,
  total_play_time int NOT NULL DEFAULT 0,
  dungeon_play_count int NOT NULL DEFAULT 0,
  used_fatigue int NOT NULL DEFAULT 0,
  PRIMARY KEY (charac_no)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS taiwan_cain.charac_option (
  charac_no int NOT NULL,
  best_clear_time blob,
  PRIMARY KEY (charac_no)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS taiwan_cain.charac_members (
  charac_no int NOT NULL,
  master_no int NOT NULL DEFAULT 0,
  exp int NOT NULL DEFAULT 0,
  create_time datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  delete_time datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  PRIMARY KEY (charac_no)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS taiwan_cain.charac_quest_shop (
  charac_no int NOT NULL,
  qp int NOT NULL DEFAULT 0,
  PRIMARY KEY (charac_no)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS taiwan_cain.pvp_result (
  charac_no int NOT NULL,
  win_point int NOT NULL DEFAULT 0,
  win int NOT NULL DEFAULT 0,
  lose int NOT NULL DEFAULT 0,
  pvp_grade int NOT NULL DEFAULT 0,
  pvp_point int NOT NULL DEFAULT 0,
  avg_attacked_count int NOT NULL DEFAULT 0,
  avg_deal_damage int NOT NULL DEFAULT 0,
  avg_technic int NOT NULL DEFAULT 0,
  last_play_time datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  play_time int NOT NULL DEFAULT 0,
  PRIMARY KEY (charac_no)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS taiwan_cain.charac_view (
  m_id int NOT NULL,
  slot_effect_count int NOT NULL DEFAULT 0,
  charac_slot_limit int NOT NULL DEFAULT 0,
  PRIMARY KEY (m_id)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS taiwan_cain.account_cargo (
  m_id int NOT NULL,
  money int NOT NULL DEFAULT 0,
  capacity tinyint unsigned NOT NULL DEFAULT 0,
  cargo mediumblob,
  occ_time datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  PRIMARY KEY (m_id)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS taiwan_cain.charac_titlebook (
  charac_no int NOT NULL,
  specific_section blob,
  general_section blob,
  despair blob,
  event blob,
  PRIMARY KEY (charac_no)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS taiwan_cain.member_dungeon (
  m_id int NOT NULL,
  dungeon text,
  PRIMARY KEY (m_id)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS taiwan_cain.charac_manage_info (
  charac_no int NOT NULL,
  max_equip_level int NOT NULL DEFAULT 0,
  PRIMARY KEY (charac_no)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS taiwan_cain.new_charac_quest (
  charac_no int NOT NULL,
  clear_quest blob,
  quest_notify blob,
  play_1 int NOT NULL DEFAULT 0,
  play_1_trigger int NOT NULL DEFAULT 0,
  play_2 int NOT NULL DEFAULT 0,
  play_2_trigger int NOT NULL DEFAULT 0,
  play_3 int NOT NULL DEFAULT 0,
  play_3_trigger int NOT NULL DEFAULT 0,
  play_4 int NOT NULL DEFAULT 0,
  play_4_trigger int NOT NULL DEFAULT 0,
  play_5 int NOT NULL DEFAULT 0,
  play_5_trigger int NOT NULL DEFAULT 0,
  play_6 int NOT NULL DEFAULT 0,
  play_6_trigger int NOT NULL DEFAULT 0,
  play_7 int NOT NULL DEFAULT 0,
  play_7_trigger int NOT NULL DEFAULT 0,
  play_8 int NOT NULL DEFAULT 0,
  play_8_trigger int NOT NULL DEFAULT 0,
  play_9 int NOT NULL DEFAULT 0,
  play_9_trigger int NOT NULL DEFAULT 0,
  play_10 int NOT NULL DEFAULT 0,
  play_10_trigger int NOT NULL DEFAULT 0,
  play_11 int NOT NULL DEFAULT 0,
  play_11_trigger int NOT NULL DEFAULT 0,
  play_12 int NOT NULL DEFAULT 0,
  play_12_trigger int NOT NULL DEFAULT 0,
  play_13 int NOT NULL DEFAULT 0,
  play_13_trigger int NOT NULL DEFAULT 0,
  play_14 int NOT NULL DEFAULT 0,
  play_14_trigger int NOT NULL DEFAULT 0,
  play_15 int NOT NULL DEFAULT 0,
  play_15_trigger int NOT NULL DEFAULT 0,
  play_16 int NOT NULL DEFAULT 0,
  play_16_trigger int NOT NULL DEFAULT 0,
  play_17 int NOT NULL DEFAULT 0,
  play_17_trigger int NOT NULL DEFAULT 0,
  play_18 int NOT NULL DEFAULT 0,
  play_18_trigger int NOT NULL DEFAULT 0,
  play_19 int NOT NULL DEFAULT 0,
  play_19_trigger int NOT NULL DEFAULT 0,
  play_20 int NOT NULL DEFAULT 0,
  play_20_trigger int NOT NULL DEFAULT 0,
  auto_clear int NOT NULL DEFAULT 0,
  urgentQuestIndex int NOT NULL DEFAULT -1,
  PRIMARY KEY (charac_no)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

-- taiwan_cain_2nd -----------------------------------------------------------------------------

CREATE TABLE IF NOT EXISTS taiwan_cain_2nd.inventory (
  charac_no int NOT NULL,
  money int NOT NULL DEFAULT 0,
  inventory mediumblob,
  equipslot blob,
  creature blob,
  creature_flag tinyint unsigned NOT NULL DEFAULT 0,
  inventory_capacity int NOT NULL DEFAULT 0,
  PRIMARY KEY (charac_no)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS taiwan_cain_2nd.skill (
  charac_no int NOT NULL,
  remain_sp int NOT NULL DEFAULT 0,
  remain_sfp_1st int NOT NULL DEFAULT 0,
  remain_sp_2nd int NOT NULL DEFAULT 0,
  PRIMARY KEY (charac_no)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS taiwan_cain_2nd.postal (
  postal_id int NOT NULL AUTO_INCREMENT,
  occ_time datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  send_charac_no int NOT NULL DEFAULT 0,
  send_charac_name varchar(20) CHARACTER SET latin1 COLLATE latin1_bin NOT NULL DEFAULT '',
  receive_charac_no int NOT NULL DEFAULT 0,
  item_id int NOT NULL DEFAULT 0,
  add_info int NOT NULL DEFAULT 0,
  endurance int NOT NULL DEFAULT 0,
  upgrade tinyint unsigned NOT NULL DEFAULT 0,
  amplify_option tinyint unsigned NOT NULL DEFAULT 0,
  amplify_value int NOT NULL DEFAULT 0,
  seperate_upgrade tinyint unsigned NOT NULL DEFAULT 0,
  gold int NOT NULL DEFAULT 0,
  receive_time datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  delete_flag tinyint unsigned NOT NULL DEFAULT 0,
  avata_flag tinyint unsigned NOT NULL DEFAULT 0,
  unlimit_flag tinyint unsigned NOT NULL DEFAULT 0,
  seal_flag tinyint unsigned NOT NULL DEFAULT 0,
  creature_flag tinyint unsigned NOT NULL DEFAULT 0,
  letter_id int NOT NULL DEFAULT 0,
  PRIMARY KEY (postal_id),
  KEY receive_charac_no (receive_charac_no),
  KEY letter_id (letter_id)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS taiwan_cain_2nd.letter (
  letter_id int NOT NULL,
  charac_no int NOT NULL DEFAULT 0,
  send_charac_no int NOT NULL DEFAULT 0,
  send_charac_name varchar(20) CHARACTER SET latin1 COLLATE latin1_bin NOT NULL DEFAULT '',
  letter_text varchar(255) CHARACTER SET latin1 COLLATE latin1_bin NOT NULL DEFAULT '',
  reg_date datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  stat tinyint unsigned NOT NULL DEFAULT 0,
  PRIMARY KEY (letter_id, charac_no),
  KEY charac_no (charac_no)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS taiwan_cain_2nd.creature_items (
  ui_id int NOT NULL AUTO_INCREMENT,
  charac_no int NOT NULL DEFAULT 0,
  slot int NOT NULL DEFAULT 0,
  it_id int NOT NULL DEFAULT 0,
  expire_date datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  reg_date datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  stat tinyint unsigned NOT NULL DEFAULT 0,
  creature_type int NOT NULL DEFAULT 0,
  name varchar(20) CHARACTER SET latin1 COLLATE latin1_bin NOT NULL DEFAULT '',
  stomach int NOT NULL DEFAULT 0,
  delete_date datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  PRIMARY KEY (ui_id),
  KEY charac_no (charac_no)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS taiwan_cain_2nd.user_items (
  ui_id int NOT NULL AUTO_INCREMENT,
  charac_no int NOT NULL DEFAULT 0,
  slot int NOT NULL DEFAULT 0,
  it_id int NOT NULL DEFAULT 0,
  expire_date datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  obtain_from int DEFAULT 0,
  reg_date datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  ipg_agency_no varchar(40) NOT NULL DEFAULT '',
  ability_no tinyint unsigned NOT NULL DEFAULT 0,
  stat int NOT NULL DEFAULT 0,
  clear_avatar_id int NOT NULL DEFAULT 0,
  to_ipg_agency_no varchar(40) NOT NULL DEFAULT '',
  m_time datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  hidden_option int NOT NULL DEFAULT 0,
  item_lock_key tinyint unsigned DEFAULT 0,
  PRIMARY KEY (ui_id),
  KEY charac_no (charac_no)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS taiwan_cain_2nd.charac_item_lock_info (
  charac_no int NOT NULL,
  item_lock_info blob,
  PRIMARY KEY (charac_no)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS taiwan_cain_2nd.charac_inven_expand (
  charac_no int NOT NULL,
  cargo mediumblob,
  cargo_capacity int NOT NULL DEFAULT 0,
  jewel blob,
  current_equipslot varchar(255) NOT NULL DEFAULT '',
  switch_equipslot blob,
  expand_equipslot blob,
  redeem_info blob,
  PRIMARY KEY (charac_no)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS taiwan_cain_2nd.member_avatar_coin (
  m_id int NOT NULL,
  avatar_coin int NOT NULL DEFAULT 0,
  PRIMARY KEY (m_id)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

-- taiwan_billing ------------------------------------------------------------------------------

CREATE TABLE IF NOT EXISTS taiwan_billing.cash_cera (
  account varchar(30) NOT NULL,
  cera int NOT NULL DEFAULT 0,
  mod_date datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  reg_date datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  PRIMARY KEY (account)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS taiwan_billing.cash_cera_point (
  account varchar(30) NOT NULL,
  cera_point int NOT NULL DEFAULT 0,
  mod_date datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  reg_date datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  PRIMARY KEY (account)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS taiwan_billing.log_purchase_history (
  log_id int NOT NULL AUTO_INCREMENT,
  account_id varchar(30) NOT NULL DEFAULT '',
  charac_id varchar(20) CHARACTER SET latin1 COLLATE latin1_bin NOT NULL DEFAULT '',
  item_id int NOT NULL DEFAULT 0,
  cera int NOT NULL DEFAULT 0,
  befor_cera int NOT NULL DEFAULT 0,
  after_cera int NOT NULL DEFAULT 0,
  occ_date datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  PRIMARY KEY (log_id)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS taiwan_billing.log_point_history (
  log_id int NOT NULL AUTO_INCREMENT,
  account_id varchar(30) NOT NULL DEFAULT '',
  charac_id varchar(20) CHARACTER SET latin1 COLLATE latin1_bin NOT NULL DEFAULT '',
  item_id int NOT NULL DEFAULT 0,
  cera_point int NOT NULL DEFAULT 0,
  occ_date datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  PRIMARY KEY (log_id)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

-- d_guild -------------------------------------------------------------------------------------

CREATE TABLE IF NOT EXISTS d_guild.guild_info (
  guild_id int NOT NULL AUTO_INCREMENT,
  guild_name varchar(20) CHARACTER SET latin1 COLLATE latin1_bin NOT NULL DEFAULT '',
  member_count int NOT NULL DEFAULT 0,
  expire_flag tinyint unsigned NOT NULL DEFAULT 0,
  PRIMARY KEY (guild_id)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS d_guild.guild_member (
  charac_no int NOT NULL,
  guild_id int NOT NULL DEFAULT 0,
  grade int NOT NULL DEFAULT 0,
  PRIMARY KEY (charac_no)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

-- auction houses ------------------------------------------------------------------------------

CREATE TABLE IF NOT EXISTS taiwan_cain_auction_gold.auction_main (
  auction_id int NOT NULL,
  occ_time datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  expire_time int NOT NULL DEFAULT 0,
  owner_id int NOT NULL DEFAULT 0,
  owner_name varchar(20) CHARACTER SET latin1 COLLATE latin1_bin NOT NULL DEFAULT '',
  owner_type tinyint unsigned NOT NULL DEFAULT 0,
  owner_nexon_id varchar(30) NOT NULL DEFAULT '',
  buyer_id int NOT NULL DEFAULT 0,
  buyer_name varchar(20) CHARACTER SET latin1 COLLATE latin1_bin NOT NULL DEFAULT '',
  price bigint NOT NULL DEFAULT 0,
  instant_price bigint NOT NULL DEFAULT 0,
  seal_flag tinyint unsigned NOT NULL DEFAULT 0,
  item_id int NOT NULL DEFAULT 0,
  add_info int NOT NULL DEFAULT 0,
  upgrade tinyint unsigned NOT NULL DEFAULT 0,
  amplify_option tinyint unsigned NOT NULL DEFAULT 0,
  amplify_value int NOT NULL DEFAULT 0,
  seal_cnt tinyint unsigned NOT NULL DEFAULT 0,
  endurance smallint NOT NULL DEFAULT 0,
  extend_info int NOT NULL DEFAULT 0,
  black_point int NOT NULL DEFAULT 0,
  unit_price int NOT NULL DEFAULT 0,
  random_option varchar(255) NOT NULL DEFAULT '',
  roi_high_key bigint NOT NULL DEFAULT 0,
  roi_low_key int NOT NULL DEFAULT 0,
  seperate_upgrade tinyint unsigned NOT NULL DEFAULT 0,
  item_guid varbinary(16) NOT NULL DEFAULT '',
  PRIMARY KEY (auction_id)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;

CREATE TABLE IF NOT EXISTS taiwan_cain_auction_cera.auction_main LIKE taiwan_cain_auction_gold.auction_main;

-- taiwan_game_event ---------------------------------------------------------------------------

CREATE TABLE IF NOT EXISTS taiwan_game_event.event_1306_account_reward (
  m_id int NOT NULL,
  charac_no int NOT NULL DEFAULT 0,
  PRIMARY KEY (m_id)
) ENGINE=InnoDB DEFAULT CHARSET=latin1;
