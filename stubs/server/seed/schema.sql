-- Stand-in for the vendor's server database (seed of stubs/server/server.py).
-- Plain SQLite: machines (m01), users (m02), questionnaire answers (t11),
-- prefectures (m04_pref) and option applications (t12_option).
-- server.py builds a fresh copy of it in its working folder at every start.

CREATE TABLE m02_user (
  m02_id INTEGER PRIMARY KEY,
  m02_com_name TEXT NOT NULL DEFAULT '',
  m02_com_kana TEXT NOT NULL DEFAULT '',
  m02_sec_name TEXT NOT NULL DEFAULT '',
  m02_tantou_name TEXT NOT NULL DEFAULT '',
  m02_tantou_kana TEXT NOT NULL DEFAULT '',
  m02_post TEXT NOT NULL DEFAULT '',
  m02_pref_cd TEXT NOT NULL DEFAULT '',
  m02_pref_nm TEXT NOT NULL DEFAULT '',
  m02_city TEXT NOT NULL DEFAULT '',
  m02_tel TEXT NOT NULL DEFAULT '',
  m02_fax TEXT NOT NULL DEFAULT '',
  m02_mail TEXT NOT NULL DEFAULT '',
  m02_mail_kb INTEGER NOT NULL DEFAULT 0,
  m02_user_kb TEXT NOT NULL DEFAULT '',
  m02_pay_kb TEXT NOT NULL DEFAULT '',
  m02_hc_custmer_cd TEXT NOT NULL DEFAULT '',
  m02_hc_sikibetu_cd TEXT NOT NULL DEFAULT '',
  m02_aps_sitn_cd TEXT NOT NULL DEFAULT '',
  m02_aps_cumn_cd TEXT NOT NULL DEFAULT '',
  m02_aps_juyo_cd TEXT NOT NULL DEFAULT '',
  m02_aps_kyot_cd TEXT NOT NULL DEFAULT '',
  m02_aps_jumo TEXT NOT NULL DEFAULT '',
  m02_status_kb TEXT NOT NULL DEFAULT '',
  m02_memo TEXT NOT NULL DEFAULT '',
  m02_reg_ymd TEXT NOT NULL DEFAULT '',
  m02_agree_ymd TEXT NOT NULL DEFAULT ''
);

-- m01_pass_key is the password written in the drive's pass.ini;
-- m01_user_id is the m02_id of the machine's user, 0 when none is registered.
CREATE TABLE m01_machine (
  m01_id INTEGER PRIMARY KEY,
  m01_kb TEXT NOT NULL DEFAULT '',
  m01_user_id INTEGER NOT NULL DEFAULT 0,
  m01_lisence_key TEXT NOT NULL DEFAULT '',
  m01_pass_key TEXT NOT NULL DEFAULT '',
  m01_serial_no TEXT NOT NULL UNIQUE,
  m01_limit_ymd TEXT NOT NULL DEFAULT '',
  m01_ap_level TEXT NOT NULL DEFAULT '',
  m01_reg_key TEXT NOT NULL DEFAULT '',
  m01_sendmail_ymd TEXT NOT NULL DEFAULT '',
  m01_free_limit_ymd TEXT NOT NULL DEFAULT '',
  m01_reg_ymd TEXT NOT NULL DEFAULT '',
  m01_buy_ymd TEXT NOT NULL DEFAULT '',
  m01_buy_place TEXT NOT NULL DEFAULT '',
  m01_memo TEXT NOT NULL DEFAULT ''
);

CREATE TABLE t11_question (
  t11_serial_no TEXT PRIMARY KEY,
  t11_question_1 TEXT NOT NULL DEFAULT '',
  t11_answer_1 TEXT NOT NULL DEFAULT '',
  t11_question_2 TEXT NOT NULL DEFAULT '',
  t11_answer_2 TEXT NOT NULL DEFAULT ''
);

-- t12_opt: 0 輸入車 (opt_euro), 1 国産トラックDPF (opt_truck), 2 エーミング (opt_aiming)
CREATE TABLE t12_option (
  t12_serial_no TEXT NOT NULL,
  t12_opt INTEGER NOT NULL,
  t12_status TEXT NOT NULL,
  t12_mailsend INTEGER NOT NULL DEFAULT 0,
  t12_entry_ymd TEXT NOT NULL,
  PRIMARY KEY (t12_serial_no, t12_opt)
);

CREATE TABLE m04_pref (
  m04_id INTEGER PRIMARY KEY,
  m04_name TEXT NOT NULL
);

INSERT INTO m04_pref (m04_id, m04_name) VALUES
 (1,'北海道'),(2,'青森県'),(3,'岩手県'),(4,'宮城県'),(5,'秋田県'),(6,'山形県'),
 (7,'福島県'),(8,'茨城県'),(9,'栃木県'),(10,'群馬県'),(11,'埼玉県'),(12,'千葉県'),
 (13,'東京都'),(14,'神奈川県'),(15,'新潟県'),(16,'富山県'),(17,'石川県'),(18,'福井県'),
 (19,'山梨県'),(20,'長野県'),(21,'岐阜県'),(22,'静岡県'),(23,'愛知県'),(24,'三重県'),
 (25,'滋賀県'),(26,'京都府'),(27,'大阪府'),(28,'兵庫県'),(29,'奈良県'),(30,'和歌山県'),
 (31,'鳥取県'),(32,'島根県'),(33,'岡山県'),(34,'広島県'),(35,'山口県'),(36,'徳島県'),
 (37,'香川県'),(38,'愛媛県'),(39,'高知県'),(40,'福岡県'),(41,'佐賀県'),(42,'長崎県'),
 (43,'熊本県'),(44,'大分県'),(45,'宮崎県'),(46,'鹿児島県'),(47,'沖縄県');

-- Machine 9000123: registered with a user (the drive in stubs/device is this one).
INSERT INTO m02_user (m02_id, m02_com_name, m02_com_kana, m02_sec_name, m02_tantou_name,
  m02_tantou_kana, m02_post, m02_pref_cd, m02_pref_nm, m02_city, m02_tel, m02_fax, m02_mail,
  m02_mail_kb, m02_reg_ymd, m02_agree_ymd)
VALUES (1, '見本自動車株式会社', 'ミホンジドウシャ', '整備部', '見本太郎', 'ミホンタロウ',
  '100-0001', '13', '東京都', '千代田区千代田1-1', '03-1234-5678', '03-1234-5679',
  'taro@example.com', 0, '2024-04-01 10:00:00', '2024-04-01 10:00:00');

INSERT INTO m01_machine (m01_id, m01_kb, m01_user_id, m01_pass_key, m01_serial_no,
  m01_reg_ymd, m01_buy_ymd, m01_buy_place)
VALUES (1, '9', 1, '7K4M2Q9X', '9000123', '2024-04-01 10:00:00', '2024-03-25', '見本商会');

INSERT INTO t11_question VALUES ('9000123', '１．貴社の業態をお聞かせ下さい。',
  '指定工場（分解整備）', '２．貴社の整備要員人数をお聞かせ下さい。', '5～12人');

-- Machine 9000456: known to the server, no user registered yet (first registration).
INSERT INTO m01_machine (m01_id, m01_kb, m01_user_id, m01_pass_key, m01_serial_no)
VALUES (2, '9', 0, '3F8R6T1W', '9000456');
