-- Schema of the weighing database (data\db1.mdb), an SQLite file read through stubs/OleDb.
-- Run: sqlite3 db1.mdb < data/schema.sql
-- Types: TEXT for what the code reads with GetString, DOUBLE (REAL affinity) for GetDouble,
-- INTEGER for Int32 / AutoNumber, DATETIME for dates, stored as text 'yyyy-MM-dd HH:mm:ss'.
-- Text defaults to '' and numbers to 0, because GetString/GetDouble throw on NULL.
-- WAL lets a reader left open not block the next write, as Jet allows.
PRAGMA journal_mode=WAL;

-- weighing records; "select *" readers use the ordinals 0-36 in this order
CREATE TABLE chengzhong (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  liushuihao TEXT DEFAULT '',
  chehao TEXT DEFAULT '',
  pinming TEXT DEFAULT '',
  danwei TEXT DEFAULT '',
  maozhong DOUBLE DEFAULT 0,
  pizhong DOUBLE DEFAULT 0,
  jingzhong DOUBLE DEFAULT 0,
  maozhongsibang TEXT DEFAULT '',
  pizhongsibang TEXT DEFAULT '',
  maozhongshijian DATETIME,
  pizhongshijian DATETIME,
  riqi DATETIME,
  daxie TEXT DEFAULT '',
  zhefangxishu TEXT DEFAULT '0',
  fangliang TEXT DEFAULT '0',
  feiyong DOUBLE DEFAULT 0,
  wancheng TEXT DEFAULT '0',
  zhongliang TEXT DEFAULT '0',
  lingkoupinming TEXT DEFAULT '',
  shijikouliang DOUBLE DEFAULT 0,
  lingkou TEXT DEFAULT '0',
  shizhong DOUBLE DEFAULT 0,
  danjia TEXT DEFAULT '0',
  bei1 TEXT DEFAULT '',
  feiyong2 DOUBLE DEFAULT 0,
  bei2 TEXT DEFAULT '',
  guige TEXT DEFAULT '',
  zhuangtai TEXT DEFAULT '',
  chunayuan TEXT DEFAULT '',
  fahuoyuan TEXT DEFAULT '',
  siji TEXT DEFAULT '',
  zhenghao TEXT DEFAULT '',
  jinedaxie TEXT DEFAULT '',
  erpdate DATETIME,
  erpdouble DOUBLE DEFAULT 0,
  bianhao TEXT DEFAULT ''
);

-- one-row print buffer of the current ticket (UPDATE without WHERE)
CREATE TABLE emp (
  liushuihao TEXT DEFAULT '', chehao TEXT DEFAULT '', pinming TEXT DEFAULT '', danwei TEXT DEFAULT '',
  maozhong TEXT DEFAULT '', pizhong TEXT DEFAULT '', jingzhong TEXT DEFAULT '',
  maozhongsibang TEXT DEFAULT '', pizhongsibang TEXT DEFAULT '',
  maozhongshijian TEXT DEFAULT '', pizhongshijian TEXT DEFAULT '', riqi TEXT DEFAULT '',
  daxie TEXT DEFAULT '', zhefangxishu TEXT DEFAULT '', fangliang TEXT DEFAULT '',
  feiyong TEXT DEFAULT '', feiyong2 TEXT DEFAULT '', zhongliang TEXT DEFAULT '',
  shijikouliang TEXT DEFAULT '', lingkoupinming TEXT DEFAULT '', lingkou TEXT DEFAULT '',
  shizhong TEXT DEFAULT '', danjia TEXT DEFAULT '', bei1 TEXT DEFAULT '', bei2 TEXT DEFAULT '',
  guige TEXT DEFAULT '', jinedaxie TEXT DEFAULT '', dayincishu TEXT DEFAULT '',
  ruchangshijian TEXT DEFAULT '', chuchangshijian TEXT DEFAULT '',
  kgdun TEXT DEFAULT '', bilishoufei TEXT DEFAULT '', gongsiname TEXT DEFAULT '',
  dianhua TEXT DEFAULT '', dibuwenzi TEXT DEFAULT '',
  chehaoname TEXT DEFAULT '', pinmingname TEXT DEFAULT '', danweiname TEXT DEFAULT '',
  maozhongsibangname TEXT DEFAULT '', pizhongsibangname TEXT DEFAULT '',
  maozhongname TEXT DEFAULT '', pizhongname TEXT DEFAULT '', jingzhongname TEXT DEFAULT '',
  shizhongname TEXT DEFAULT '', bangfeiname TEXT DEFAULT '', mingchengname TEXT DEFAULT '',
  kouliangname TEXT DEFAULT '', danjianame TEXT DEFAULT '', bei1name TEXT DEFAULT '',
  bei2name TEXT DEFAULT '', guigename TEXT DEFAULT ''
);
INSERT INTO emp DEFAULT VALUES;

-- one-row company settings; the main window loads every column into its field of the same name
CREATE TABLE gongsi (
  gongsiname TEXT DEFAULT '', bangdangeshi TEXT DEFAULT '', chehaoshengfen TEXT DEFAULT '',
  pinmingbixu TEXT DEFAULT '0', zimu TEXT DEFAULT '', kaiqishoufei TEXT DEFAULT '0',
  danweibixu TEXT DEFAULT '0', morenbangdan TEXT DEFAULT '', quanpingmu TEXT DEFAULT '0',
  wending TEXT DEFAULT '0', fazhi TEXT DEFAULT '0', zhuangtaiwenzi TEXT DEFAULT '',
  jingzhongshoufei TEXT DEFAULT '0', zongzhongshoufei TEXT DEFAULT '0', huifushijian TEXT DEFAULT '',
  suodingshijian TEXT DEFAULT '', qiyonglingkou TEXT DEFAULT '0', gongshikouzhong TEXT DEFAULT '',
  kgdunshoufei TEXT DEFAULT '', zhijiedanjia TEXT DEFAULT '0', shipin TEXT DEFAULT '0',
  zhuapai TEXT DEFAULT '0', baocunshijian TEXT DEFAULT '', deltime TEXT DEFAULT '3',
  liushuihaoriqi TEXT DEFAULT '', maopiriqi TEXT DEFAULT '',
  chehaoname TEXT DEFAULT '', pinmingname TEXT DEFAULT '', danweiname TEXT DEFAULT '',
  danjianame TEXT DEFAULT '', bei1name TEXT DEFAULT '', maozhongsibangname TEXT DEFAULT '',
  pizhongsibangname TEXT DEFAULT '', maozhongname TEXT DEFAULT '', pizhongname TEXT DEFAULT '',
  jingzhongname TEXT DEFAULT '', shizhongname TEXT DEFAULT '', bangfeiname TEXT DEFAULT '',
  mingchengname TEXT DEFAULT '', kouliangname TEXT DEFAULT '', qiyongdanjia TEXT DEFAULT '0',
  qiyongbei1 TEXT DEFAULT '0', xiangling TEXT DEFAULT '0', xianglinglujing TEXT DEFAULT '',
  qiyongshengfenzimu TEXT DEFAULT '0', bei2name TEXT DEFAULT '', qiyongbei2 TEXT DEFAULT '0',
  guigename TEXT DEFAULT '', qiyongguige TEXT DEFAULT '0', gongshi TEXT DEFAULT '',
  shipinlujing TEXT DEFAULT '', lushu TEXT DEFAULT '4', jinexiaoshuwei TEXT DEFAULT '0',
  guigetanchu TEXT DEFAULT '0', bei1tanchu TEXT DEFAULT '0', bei2tanchu TEXT DEFAULT '0',
  kgdun TEXT DEFAULT 'kg', xianshikgdun TEXT DEFAULT '1',
  yunxuyucun TEXT DEFAULT '0', yilian TEXT DEFAULT '', erlian TEXT DEFAULT '', sanlian TEXT DEFAULT '',
  silian TEXT DEFAULT '', wulian TEXT DEFAULT '', jianbang TEXT DEFAULT '', siji TEXT DEFAULT '',
  baoguan TEXT DEFAULT '',
  baobiaotaitou1 TEXT DEFAULT '', baobiaotaitou2 TEXT DEFAULT '', baobiaotaitou3 TEXT DEFAULT '',
  baobiaotaitou4 TEXT DEFAULT '', baobiaotaitou5 TEXT DEFAULT '', baobiaotaitou6 TEXT DEFAULT '',
  baobiaotaitou7 TEXT DEFAULT '', qiyongyucunkuan TEXT DEFAULT '0', danshuangxuanzhong TEXT DEFAULT '',
  zdbeifen TEXT DEFAULT '0', qiyongwending TEXT DEFAULT '0', renqing TEXT DEFAULT '0',
  xiankaleixing TEXT DEFAULT '', zhongliangweishu TEXT DEFAULT '0', qiyongxp TEXT DEFAULT '0',
  xpdayinji TEXT DEFAULT '', xpbangdan TEXT DEFAULT 'xp01', taitou TEXT DEFAULT '',
  zidongxp TEXT DEFAULT '0', zidongqingchuxp TEXT DEFAULT '0', pinmingtanchu TEXT DEFAULT '0',
  danweitanchu TEXT DEFAULT '0', guigebixu TEXT DEFAULT '0', bei1bixu TEXT DEFAULT '0',
  bei2bixu TEXT DEFAULT '0', danjitanchu TEXT DEFAULT '0', zidongyunxing TEXT DEFAULT '1',
  qiyonglingdan TEXT DEFAULT '0', qiyongchexing TEXT DEFAULT '0', qiyongtaoda TEXT DEFAULT '0',
  qiyongyincang TEXT DEFAULT '0', yincangtianshu TEXT DEFAULT '0', jiechumima TEXT DEFAULT '',
  qiyongzhuanyonghao TEXT DEFAULT '0', zhuanyongziduan TEXT DEFAULT '', shangxiaban TEXT DEFAULT '0',
  ldshuruzhongliang TEXT DEFAULT '0', ldxianshidanjia TEXT DEFAULT '0', ldjineshuru TEXT DEFAULT '0',
  yunxdayin TEXT DEFAULT '0', yunxjine TEXT DEFAULT '0', qiehuan TEXT DEFAULT '0',
  dayinguanbi TEXT DEFAULT '0', baocunguanbi TEXT DEFAULT '0', xiugaidanjia TEXT DEFAULT '1',
  zengjiapinming TEXT DEFAULT '1', zengjiadanwei TEXT DEFAULT '1', zengjiaguige TEXT DEFAULT '1',
  zengjiabei1 TEXT DEFAULT '1', zengjiabei2 TEXT DEFAULT '1', guigexiala TEXT DEFAULT '0',
  pinmingxiala TEXT DEFAULT '0', danweixiala TEXT DEFAULT '0', bei1xiala TEXT DEFAULT '0',
  bei2xiala TEXT DEFAULT '0',
  renqing11 TEXT DEFAULT '0', bixushoufei TEXT DEFAULT '0',
  pici INTEGER DEFAULT 0, zuida INTEGER DEFAULT 0, banbenhao TEXT DEFAULT '9.96',
  duoci TEXT DEFAULT '0', picibangdan TEXT DEFAULT '', pizhongcaozuo TEXT DEFAULT '1',
  heixiazizhuapai TEXT DEFAULT '0', bei11 TEXT DEFAULT '3', bei22 INTEGER DEFAULT 0,
  bei33 INTEGER DEFAULT 0, bei44 INTEGER DEFAULT 0, bei55 INTEGER DEFAULT 0, bei66 INTEGER DEFAULT 0,
  -- settings the forms read that no SQL in src names: ticket paper, fee bands, captions, switches
  bangdanfile TEXT DEFAULT '', bangdanleixing TEXT DEFAULT '三等分',
  bangdankuan DOUBLE DEFAULT 24.1, bangdangao DOUBLE DEFAULT 9.3,
  baodi11 TEXT DEFAULT '0', baodi12 TEXT DEFAULT '10', baodifei1 TEXT DEFAULT '10',
  baodi21 TEXT DEFAULT '10', baodi22 TEXT DEFAULT '30', baodifei2 TEXT DEFAULT '20',
  fenduan7 DOUBLE DEFAULT 30, fenduan9 DOUBLE DEFAULT 50, qian2 DOUBLE DEFAULT 30,
  fenduan11 DOUBLE DEFAULT 50, fenduan13 DOUBLE DEFAULT 100, qian3 DOUBLE DEFAULT 50,
  bilishoufei DOUBLE DEFAULT 1, zhekouqidian DOUBLE DEFAULT 100,
  dianhua TEXT DEFAULT '', dibuwenzi TEXT DEFAULT '',
  fangliangname TEXT DEFAULT '方量', fangliangxishuname TEXT DEFAULT '折方系数',
  maoshijianname TEXT DEFAULT '毛重时间', qiyongfangliang TEXT DEFAULT '0',
  beijingshezhi TEXT DEFAULT '', jinzhibeijing TEXT DEFAULT '',
  xianshicishu TEXT DEFAULT '0', xiaoshuweis TEXT DEFAULT '0', yunxujinebianji TEXT DEFAULT '0',
  zidongjiyi TEXT DEFAULT '1', chenghaoid TEXT DEFAULT ''
);
INSERT INTO gongsi (gongsiname, bangdangeshi, chehaoshengfen, morenbangdan, gongshikouzhong, kgdunshoufei,
  chehaoname, pinmingname, danweiname, danjianame, bei1name, maozhongsibangname, pizhongsibangname,
  maozhongname, pizhongname, jingzhongname, shizhongname, bangfeiname, mingchengname, kouliangname,
  xianglinglujing, bei2name, guigename, qiyongbei1, qiyongbei2, qiyongguige, yunxuyucun, taitou)
VALUES ('示例称重公司', '不使用自定义磅单', '京', 'Bangdan933', '相乘', '吨',
  '车号', '品名', '单位', '单价', '备注1', '毛重司磅', '皮重司磅',
  '毛重', '皮重', '净重', '实重', '磅费', '名称', '扣量',
  '默认铃声', '备注2', '规格', '1', '1', '1', '1', '过磅单');

-- one-row UI colours, paths and smart-report columns (all read as text)
CREATE TABLE Color (
  maozhongR TEXT DEFAULT '', maozhongG TEXT DEFAULT '', maozhongB TEXT DEFAULT '',
  pizhongR TEXT DEFAULT '', pizhongG TEXT DEFAULT '', pizhongB TEXT DEFAULT '',
  beijingR TEXT DEFAULT '', beijingG TEXT DEFAULT '', beijingB TEXT DEFAULT '',
  zitimaoR TEXT DEFAULT '', zitimaoG TEXT DEFAULT '', zitimaoB TEXT DEFAULT '',
  zitipiR TEXT DEFAULT '', zitipiG TEXT DEFAULT '', zitipiB TEXT DEFAULT '',
  jiluR TEXT DEFAULT '', jiluG TEXT DEFAULT '', jiluB TEXT DEFAULT '',
  jilutishiR TEXT DEFAULT '', jilutishiG TEXT DEFAULT '', jilutishiB TEXT DEFAULT '',
  quedingR TEXT DEFAULT '', quedingG TEXT DEFAULT '', quedingB TEXT DEFAULT '',
  quedingtishiR TEXT DEFAULT '', quedingtishiG TEXT DEFAULT '', quedingtishiB TEXT DEFAULT '',
  tupiandaxiao TEXT DEFAULT '', tupianlujing TEXT DEFAULT '', zhuomianlujing TEXT DEFAULT '',
  bangdanlujing TEXT DEFAULT '', shezhilujing TEXT DEFAULT '',
  zhinengziduannames TEXT DEFAULT '', zhinenghanzimings TEXT DEFAULT '',
  zhinengshijiziduans TEXT DEFAULT '', zhinengtaitou TEXT DEFAULT '',
  ziR TEXT DEFAULT '', ziG TEXT DEFAULT '', ziB TEXT DEFAULT '', bianhao TEXT DEFAULT ''
);
INSERT INTO Color VALUES ('255', '0', '0', '0', '128', '0', '240', '240', '240',
  '255', '0', '0', '0', '128', '0', '0', '0', '0', '0', '0', '255', '0', '0', '0', '0', '0', '255',
  '', '', '', '', '',
  'chehao,pinming,danwei,maozhong,pizhong,jingzhong', '车号,品名,单位,毛重,皮重,净重',
  'chehao,pinming,danwei,maozhong,pizhong,jingzhong', '称重报表',
  '0', '0', '0', '');

-- one-row serial counters
CREATE TABLE liushuihao (
  yucunliushui INTEGER DEFAULT 0,
  liushuihao TEXT DEFAULT '',
  liushuihao2 TEXT DEFAULT ''
);
INSERT INTO liushuihao (yucunliushui) VALUES (0);

-- users and rights ("select *" reads ordinals 1-10)
CREATE TABLE pass (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  name TEXT DEFAULT '', pass TEXT DEFAULT '',
  shanchu TEXT DEFAULT '0', xiugai TEXT DEFAULT '0', zonghe TEXT DEFAULT '0', tongxun TEXT DEFAULT '0',
  beifen TEXT DEFAULT '0', bangdan TEXT DEFAULT '0', lingkou TEXT DEFAULT '0', yucun TEXT DEFAULT '0',
  shoufei TEXT DEFAULT '0', shezhi TEXT DEFAULT '0', chaxun TEXT DEFAULT '0', baobiao TEXT DEFAULT '0'
);
INSERT INTO pass (name, pass, shanchu, xiugai, zonghe, tongxun, beifen, bangdan, lingkou, yucun, shoufei, shezhi, chaxun, baobiao)
VALUES ('管理员', '123', '1', '1', '1', '1', '1', '1', '1', '1', '1', '1', '1', '1');

CREATE TABLE danwei (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  danweiname TEXT DEFAULT '', danweileibie TEXT DEFAULT '', yukuan DOUBLE DEFAULT 0
);
CREATE TABLE guige (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  name TEXT DEFAULT '', leibie TEXT DEFAULT '', jine DOUBLE DEFAULT 0
);
CREATE TABLE bei1 (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  name TEXT DEFAULT '', leibie TEXT DEFAULT ''
);
CREATE TABLE bei2 (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  bei2name TEXT DEFAULT '', bei2leibie TEXT DEFAULT ''
);
CREATE TABLE pinming (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  pinmingname TEXT DEFAULT '', pinmingleibie TEXT DEFAULT '',
  pinmingdanjia DOUBLE DEFAULT 0, koulv DOUBLE DEFAULT 0
);

-- prepaid deposits; 编号 is the AutoNumber key
CREATE TABLE yucunkuan (
  编号 INTEGER PRIMARY KEY AUTOINCREMENT,
  danwei TEXT DEFAULT '', yukuan DOUBLE DEFAULT 0, bencicunkuan DOUBLE DEFAULT 0,
  shangciyue DOUBLE DEFAULT 0, tixing DOUBLE DEFAULT 0, cunkuanriqi DATETIME,
  caozuoyuan TEXT DEFAULT '', beizhu TEXT DEFAULT '', biaozhi TEXT DEFAULT ''
);

-- deduction items
CREATE TABLE lingkoujiegou (
  lingkouwu TEXT DEFAULT '', zhongliang TEXT DEFAULT '0'
);

-- login log
CREATE TABLE denglurizhi (
  name TEXT DEFAULT '', dengluriqi DATETIME, tuichuriqi DATETIME,
  cheshu DOUBLE DEFAULT 0, gongzuoxiaoshi DOUBLE DEFAULT 0, jine DOUBLE DEFAULT 0,
  beizhu TEXT DEFAULT '', zhuangtai TEXT DEFAULT '', bianhao TEXT DEFAULT '', qita DOUBLE DEFAULT 0
);

-- raw scale logs ("black box") of scale 1 and 2
CREATE TABLE chengzhong1 (
  liushuihao TEXT DEFAULT '', zhongliang DOUBLE DEFAULT 0, chengzhongshijian DATETIME,
  zhuangtai TEXT DEFAULT '', chenghao TEXT DEFAULT '', sibang TEXT DEFAULT '', beiyong1 TEXT DEFAULT ''
);
CREATE TABLE chengzhong2 (
  liushuihao TEXT DEFAULT '', zhongliang DOUBLE DEFAULT 0, chengzhongshijian DATETIME,
  zhuangtai TEXT DEFAULT '', chenghao TEXT DEFAULT '', sibang TEXT DEFAULT '', beiyong1 TEXT DEFAULT ''
);

-- vehicle info (only the date column is named in src)
CREATE TABLE cheliangxinxi (
  xinxishijian DATETIME
);

-- weighings with an extra deduction, for the smart report's query "... from lingkou"
CREATE VIEW lingkou AS
  SELECT liushuihao, chehao, pinming, danwei, maozhong, pizhong, jingzhong, lingkoupinming, lingkou,
         shizhong, feiyong, maozhongsibang, pizhongsibang, maozhongshijian, pizhongshijian, riqi
  FROM chengzhong WHERE lingkoupinming <> '';
