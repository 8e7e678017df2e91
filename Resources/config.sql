-- The config database: one table per table that SQLiteDataManager loads (the row class name in
-- lower case), with the columns its SetValue reads, and a few rows each.
-- Lists inside a text column: ids and numbers joined by '_', names and words joined by ','.
-- Attribute types (Prop.attrKey, Buff.actionType, PropActionType): 0 blood, 1 attack,
-- 2 physical defence, 3 magic defence, 4 crit rate, 5 oppose crit, 6 crit multiple.

-- Cards (CardBaseData): skills are Skill symbols; source places joined by ','.
CREATE TABLE cardbasedata (
    symbol INTEGER PRIMARY KEY,
    name TEXT NOT NULL DEFAULT '',
    quality INTEGER NOT NULL DEFAULT 0,
    vocation INTEGER NOT NULL DEFAULT 0,
    normalSkill INTEGER NOT NULL DEFAULT 0,
    majorSkill INTEGER NOT NULL DEFAULT 0,
    specialSkill INTEGER NOT NULL DEFAULT 0,
    description TEXT NOT NULL DEFAULT '',
    source TEXT NOT NULL DEFAULT ''
);
INSERT INTO cardbasedata (symbol, name, quality, vocation, normalSkill, majorSkill, specialSkill, description, source) VALUES
    (101, '青云剑仙', 3, 1, 101, 201, 301, '青云山首座弟子，一剑可断江河。', '主线副本,神仙抽卡'),
    (102, '碧落仙子', 4, 2, 102, 202, 302, '居于碧落天宫，琴音能安抚万灵。', '神仙抽卡'),
    (103, '山野散修', 1, 3, 101, 203, 0, '山中苦修的散人，根骨平平却从不言弃。', '新手礼包,主线副本'),
    (104, '玄甲力士', 2, 4, 102, 203, 0, '身披玄甲的护法力士，最善守御。', '主线副本');

-- Skills (Skill): mark is the quality column (1 normal .. 4 gold); a special skill's mark picks
-- the skill book prop with that typeValue. 401/402 are sprite (lingqi) skills.
CREATE TABLE skill (
    symbol INTEGER PRIMARY KEY,
    mark INTEGER NOT NULL DEFAULT 0,
    level INTEGER NOT NULL DEFAULT 0,
    combo INTEGER NOT NULL DEFAULT 0,
    aoe INTEGER NOT NULL DEFAULT 0,
    type INTEGER NOT NULL DEFAULT 0,
    model INTEGER NOT NULL DEFAULT 0,
    effectResId INTEGER NOT NULL DEFAULT 0,
    musicId INTEGER NOT NULL DEFAULT 0,
    iconId INTEGER NOT NULL DEFAULT 0,
    name TEXT NOT NULL DEFAULT '',
    vocation INTEGER NOT NULL DEFAULT 0,
    description TEXT NOT NULL DEFAULT '',
    propsNum INTEGER NOT NULL DEFAULT 0,
    fightingPower INTEGER NOT NULL DEFAULT 0,
    skillType INTEGER NOT NULL DEFAULT 0,
    quality INTEGER NOT NULL DEFAULT 0,
    isFarSkill INTEGER NOT NULL DEFAULT 0
);
INSERT INTO skill (symbol, mark, level, combo, aoe, type, model, effectResId, musicId, iconId, name, vocation, description, propsNum, fightingPower, skillType, quality, isFarSkill) VALUES
    (101, 1, 1, 1, 0, 1, 1, 101, 1, 101, '剑气', 1, '以剑气攻击单个敌人。', 0, 10, 1, 1, 1),
    (102, 1, 1, 1, 0, 1, 1, 102, 1, 102, '柔掌', 2, '以掌力攻击单个敌人。', 0, 10, 1, 1, 0),
    (201, 2, 1, 1, 1, 2, 2, 201, 2, 201, '御剑术', 1, '御剑攻击一列敌人。', 1, 40, 2, 2, 1),
    (202, 3, 1, 1, 2, 2, 2, 202, 2, 202, '碧落天音', 2, '琴音攻击全体敌人。', 1, 60, 2, 3, 1),
    (203, 1, 1, 1, 0, 2, 2, 203, 2, 203, '崩山拳', 3, '重拳攻击单个敌人。', 1, 30, 2, 1, 0),
    (301, 3, 1, 2, 1, 3, 3, 301, 3, 301, '万剑归宗', 1, '万剑齐发，攻击全体敌人两次。', 2, 120, 3, 3, 1),
    (302, 4, 1, 1, 2, 3, 3, 302, 3, 302, '九天玄女诀', 2, '恢复全体友方精血。', 2, 160, 3, 4, 1),
    (401, 2, 1, 0, 0, 4, 0, 401, 0, 401, '聚灵', 0, '上阵仙人精血与攻击提升。', 0, 50, 4, 2, 0),
    (402, 3, 1, 0, 0, 4, 0, 402, 0, 402, '护体', 0, '上阵仙人武防与法防提升。', 0, 80, 4, 3, 0);

-- Props (Prop): type 1 pill, 2 material, 3 skill book (typeValue = skill mark).
CREATE TABLE prop (
    symbol INTEGER PRIMARY KEY,
    name TEXT NOT NULL DEFAULT '',
    type INTEGER NOT NULL DEFAULT 0,
    typeValue INTEGER NOT NULL DEFAULT 0,
    quality INTEGER NOT NULL DEFAULT 0,
    description TEXT NOT NULL DEFAULT '',
    attrKey TEXT NOT NULL DEFAULT '',
    attrValue TEXT NOT NULL DEFAULT ''
);
INSERT INTO prop (symbol, name, type, typeValue, quality, description, attrKey, attrValue) VALUES
    (1001, '回春丹', 1, 0, 2, '服用后精血+200。', '0', '200'),
    (1002, '龙虎丹', 1, 0, 3, '服用后攻击+60，武防+40。', '1_2', '60_40'),
    (1003, '九转金丹', 1, 0, 4, '服用后精血+500，攻击+120，武防+80，法防+80。', '0_1_2_3', '500_120_80_80'),
    (1004, '灵犀丹', 1, 0, 3, '服用后暴击+2，抗暴+3，暴伤+10。', '4_5_6', '2_3_10'),
    (2001, '阵法残卷', 2, 0, 2, '升级阵法所需的材料。', '', ''),
    (2002, '灵石', 2, 0, 1, '修炼所用的灵石。', '', ''),
    (3001, '凡品技能书', 3, 1, 1, '记载普通技能的残页。', '', ''),
    (3002, '灵品技能书', 3, 2, 2, '记载绿色技能的残页。', '', ''),
    (3003, '宝品技能书', 3, 3, 3, '记载蓝色技能的残页。', '', ''),
    (3004, '仙品技能书', 3, 4, 4, '记载金色技能的残页。', '', '');

-- Formations (Formation): position1..6 hold each position's PE index (1 main, 2 side, 0 none).
CREATE TABLE formation (
    symbol INTEGER PRIMARY KEY,
    name TEXT NOT NULL DEFAULT '',
    formType INTEGER NOT NULL DEFAULT 0,
    row INTEGER NOT NULL DEFAULT 0,
    position1 INTEGER NOT NULL DEFAULT 0,
    position2 INTEGER NOT NULL DEFAULT 0,
    position3 INTEGER NOT NULL DEFAULT 0,
    position4 INTEGER NOT NULL DEFAULT 0,
    position5 INTEGER NOT NULL DEFAULT 0,
    position6 INTEGER NOT NULL DEFAULT 0
);
INSERT INTO formation (symbol, name, formType, row, position1, position2, position3, position4, position5, position6) VALUES
    (1, '锋矢阵', 1, 2, 1, 2, 2, 2, 0, 0),
    (2, '八卦阵', 2, 3, 2, 1, 2, 0, 2, 0);

-- Formation upgrades (FormationUpgrade), keyed by (symbol, level): baseEffect and PE are Buff
-- symbols; PE applies to positions whose value equals PEIndex.
CREATE TABLE formationupgrade (
    symbol INTEGER NOT NULL,
    level INTEGER NOT NULL,
    propsId INTEGER NOT NULL DEFAULT 0,
    propsNum INTEGER NOT NULL DEFAULT 0,
    baseEffectDesc TEXT NOT NULL DEFAULT '',
    positionEffect TEXT NOT NULL DEFAULT '',
    baseEffect INTEGER NOT NULL DEFAULT 0,
    PEIndex INTEGER NOT NULL DEFAULT 0,
    PE INTEGER NOT NULL DEFAULT 0,
    PRIMARY KEY (symbol, level)
);
INSERT INTO formationupgrade (symbol, level, propsId, propsNum, baseEffectDesc, positionEffect, baseEffect, PEIndex, PE) VALUES
    (1, 1, 2001, 1, '攻击+20', '主位精血+100', 1, 1, 2),
    (1, 2, 2001, 2, '攻击+40', '主位精血+200', 3, 1, 4),
    (2, 1, 2001, 1, '武防+20', '副位法防+30', 5, 2, 6),
    (2, 2, 2001, 2, '武防+40', '副位法防+60', 7, 2, 8);

-- Buffs (Buff): formation effects (actionType, changeValue) and battle states (mark).
CREATE TABLE buff (
    symbol INTEGER PRIMARY KEY,
    name TEXT NOT NULL DEFAULT '',
    type INTEGER NOT NULL DEFAULT 0,
    actionType INTEGER NOT NULL DEFAULT 0,
    mark INTEGER NOT NULL DEFAULT 0,
    buffIcon INTEGER NOT NULL DEFAULT 0,
    changeValue INTEGER NOT NULL DEFAULT 0
);
INSERT INTO buff (symbol, name, type, actionType, mark, buffIcon, changeValue) VALUES
    (1, '锋矢·攻', 1, 1, 0, 1, 20),
    (2, '锋矢·血', 1, 0, 0, 2, 100),
    (3, '锋矢·攻二', 1, 1, 0, 1, 40),
    (4, '锋矢·血二', 1, 0, 0, 2, 200),
    (5, '八卦·武防', 1, 2, 0, 3, 20),
    (6, '八卦·法防', 1, 3, 0, 4, 30),
    (7, '八卦·武防二', 1, 2, 0, 3, 40),
    (8, '八卦·法防二', 1, 3, 0, 4, 60),
    (10, '灼烧', 2, 0, 1, 10, 0),
    (11, '眩晕', 2, 0, 2, 11, 0);

-- Sprite skills (SpriteSkillData), keyed by the skill symbol: stats added to every slot.
CREATE TABLE spriteskilldata (
    symbol INTEGER PRIMARY KEY,
    maxexp INTEGER NOT NULL DEFAULT 0,
    water INTEGER NOT NULL DEFAULT 0,
    fire INTEGER NOT NULL DEFAULT 0,
    wind INTEGER NOT NULL DEFAULT 0,
    thunder INTEGER NOT NULL DEFAULT 0,
    needtype INTEGER NOT NULL DEFAULT 0,
    needs TEXT NOT NULL DEFAULT '',
    blood INTEGER NOT NULL DEFAULT 0,
    atk INTEGER NOT NULL DEFAULT 0,
    phydef INTEGER NOT NULL DEFAULT 0,
    magicdef INTEGER NOT NULL DEFAULT 0,
    selectattr INTEGER NOT NULL DEFAULT 0,
    selelctnum INTEGER NOT NULL DEFAULT 0,
    selectrule INTEGER NOT NULL DEFAULT 0,
    effect INTEGER NOT NULL DEFAULT 0,
    level INTEGER NOT NULL DEFAULT 0
);
INSERT INTO spriteskilldata (symbol, maxexp, water, fire, wind, thunder, needtype, needs, blood, atk, phydef, magicdef, selectattr, selelctnum, selectrule, effect, level) VALUES
    (401, 100, 1, 2, 0, 0, 1, '5', 100, 20, 0, 0, 0, 1, 1, 1, 1),
    (402, 200, 2, 0, 1, 1, 1, '10', 200, 0, 30, 30, 0, 3, 1, 2, 1);

-- Fusion fragments (Fusion): type 1 card, 2 sutra, 3 furnace (eFusionType); count is the
-- number needed to fuse.
CREATE TABLE fusion (
    symbol INTEGER PRIMARY KEY,
    name TEXT NOT NULL DEFAULT '',
    type INTEGER NOT NULL DEFAULT 0,
    quality INTEGER NOT NULL DEFAULT 0,
    count INTEGER NOT NULL DEFAULT 0
);
INSERT INTO fusion (symbol, name, type, quality, count) VALUES
    (5001, '青云剑仙魂魄', 1, 3, 10),
    (5002, '碧落仙子魂魄', 1, 4, 20),
    (5101, '青锋剑碎片', 2, 2, 5),
    (5201, '炉鼎残片', 3, 2, 5);

-- Guide steps (GuideData). viewId 0 is the login screen, 49 the card detail. guideType 5 opens
-- the nickname popup, 1 points at guideObjectName. saveGuideId 1 saves nextGuideId on the
-- server; nextGuideId -1 ends the guide. Story ids are storyitem plotAtomIds joined by '_'.
CREATE TABLE guidedata (
    guideId INTEGER PRIMARY KEY,
    viewId INTEGER NOT NULL DEFAULT 0,
    guideType INTEGER NOT NULL DEFAULT 0,
    needlevel INTEGER NOT NULL DEFAULT 0,
    nextGuideId INTEGER NOT NULL DEFAULT 0,
    saveGuideId INTEGER NOT NULL DEFAULT 0,
    skipHomeGuideId INTEGER NOT NULL DEFAULT 0,
    guideObjectName TEXT NOT NULL DEFAULT '',
    guidePrefabId INTEGER NOT NULL DEFAULT 0,
    startStoryIds TEXT NOT NULL DEFAULT '',
    endStoryIds TEXT NOT NULL DEFAULT ''
);
INSERT INTO guidedata (guideId, viewId, guideType, needlevel, nextGuideId, saveGuideId, skipHomeGuideId, guideObjectName, guidePrefabId, startStoryIds, endStoryIds) VALUES
    (1, 0, 5, 1, 2, 1, 0, '', 0, '', ''),
    (2, 49, 1, 1, 99, 0, 0, 'GuideLevelUpButton', 0, '', '1_2'),
    (99, 49, 1, 1, -1, 1, 0, 'EvolveButton', 0, '', '');

-- Story items (StoryItem) played between guide steps; type is StoryItemType, symbol the
-- speaker's card, dialog the text id.
CREATE TABLE storyitem (
    plotAtomId INTEGER PRIMARY KEY,
    symbol INTEGER NOT NULL DEFAULT 0,
    type INTEGER NOT NULL DEFAULT 0,
    mark INTEGER NOT NULL DEFAULT 0,
    dialog INTEGER NOT NULL DEFAULT 0,
    baseEffect INTEGER NOT NULL DEFAULT 0,
    specialEffect INTEGER NOT NULL DEFAULT 0,
    goods INTEGER NOT NULL DEFAULT 0,
    name TEXT NOT NULL DEFAULT ''
);
INSERT INTO storyitem (plotAtomId, symbol, type, mark, dialog, baseEffect, specialEffect, goods, name) VALUES
    (1, 101, 3, 0, 1, 0, 0, 0, '青云剑仙'),
    (2, 0, 1, 0, 2, 0, 0, 0, '我');

-- Random nickname parts (NameLib): a surname and a given name, each list joined by ','.
CREATE TABLE namelib (
    symbol INTEGER PRIMARY KEY,
    lastName TEXT NOT NULL DEFAULT '',
    firstName TEXT NOT NULL DEFAULT ''
);
INSERT INTO namelib (symbol, lastName, firstName) VALUES
    (1, '李,王,张,赵,林,叶,萧,楚,慕容,上官', '逍遥,长青,若尘,清风,明月,子墨,无忌,灵儿,云舒,星河');

-- Words not allowed in nicknames (KeyWordsFilter), joined by ','.
CREATE TABLE keywordsfilter (
    symbol INTEGER PRIMARY KEY,
    keyWords TEXT NOT NULL DEFAULT ''
);
INSERT INTO keywordsfilter (symbol, keyWords) VALUES
    (1, 'GM,管理员,客服,系统,官方,测试');

-- Mini-game stages (SmallGame): gameType is SmallGameType (1 WuXing, 2 FuWen/one-stroke);
-- gameLevel the minigamemap symbols it plays. One-stroke scores seconds left (limitTime is the
-- countdown, more is better); WuXing scores moves (fewer is better).
CREATE TABLE smallgame (
    symbol INTEGER PRIMARY KEY,
    name TEXT NOT NULL DEFAULT '',
    gameType INTEGER NOT NULL DEFAULT 0,
    gameLevel TEXT NOT NULL DEFAULT '',
    type INTEGER NOT NULL DEFAULT 0,
    oneStar INTEGER NOT NULL DEFAULT 0,
    oneStartCondition INTEGER NOT NULL DEFAULT 0,
    twoStar INTEGER NOT NULL DEFAULT 0,
    twoStartCondition INTEGER NOT NULL DEFAULT 0,
    threeStar INTEGER NOT NULL DEFAULT 0,
    threeStartCondition INTEGER NOT NULL DEFAULT 0,
    recoverValue INTEGER NOT NULL DEFAULT 0,
    ruleDescription TEXT NOT NULL DEFAULT '',
    limitTime INTEGER NOT NULL DEFAULT 0
);
INSERT INTO smallgame (symbol, name, gameType, gameLevel, type, oneStar, oneStartCondition, twoStar, twoStartCondition, threeStar, threeStartCondition, recoverValue, ruleDescription, limitTime) VALUES
    (1, '符文·三才', 2, '1', 2, 1, 1, 2, 20, 3, 40, 30, '从任意一点出发，一笔画完所有符文连线。', 60),
    (2, '符文·仙居', 2, '2', 2, 1, 1, 2, 30, 3, 60, 30, '从任意一点出发，一笔画完所有符文连线。', 90),
    (3, '五行·初阵', 1, '1', 2, 1, 0, 2, 3, 3, 1, 30, '移动方块，让五行玉块到达下方出口。', 0),
    (4, '五行·困龙', 1, '2', 2, 1, 0, 2, 8, 3, 4, 30, '移动方块，让五行玉块到达下方出口。', 0),
    (5, '五行·横阻', 1, '3', 2, 1, 0, 2, 24, 3, 16, 30, '移动方块，让五行玉块到达下方出口。', 0);

-- Mini-game maps (miniGameMap), keyed by (type, symbol = stage).
-- One-stroke (type 2): entries "a_b_c" joined by ',': point a, lines a-b and a-c. A point p sits
--   at column p % 26 (1..25) and row p / 26. Each figure has an Euler path:
--   1 triangle 29-39-242: 242 > 39 > 29 > 242.
--   2 house, roof 34, walls 133/143 to 341/351, diagonal 341-143: 133 > 341 > 351 > 143 > 133 > 34 > 143 > 341.
-- WuXing (type 1): entries "piece_cell" on a 4 x 5 board, cell = y * 4 + x + 1. Pieces by the
--   WuXing prefab's button order: 1-4 tall (hTwobtns), 5 wide (vTwobtns), 6-9 single (onebtns),
--   10 the 2 x 2 block (fourbtns); 99 marks a free cell. The block wins at cell 14 (x 1, y 3).
--   1: block Down (1 move).
--   2: 8 Left, 9 Right, block Down, block Down (4 moves).
--   3: 16 moves, e.g. 5 D, 10 D, 5 D, 10 D, 1 R, 2 L, 5 R, 6 U, 6 U, 10 L, 10 D, 7 U, 5 U, 7 U, 5 U, 10 R.
CREATE TABLE minigamemap (
    symbol INTEGER NOT NULL,
    type INTEGER NOT NULL,
    map TEXT NOT NULL DEFAULT '',
    PRIMARY KEY (type, symbol)
);
INSERT INTO minigamemap (symbol, type, map) VALUES
    (1, 2, '29_39_242,39_242,242'),
    (2, 2, '341_351_143_133,351_143,143_34_133,133_34,34'),
    (1, 1, '1_1,2_4,5_2,8_9,9_12,10_10,6_17,7_20,99_6,99_7,99_18,99_19'),
    (2, 1, '1_1,2_4,10_6,6_9,7_12,8_14,9_15,99_2,99_3,99_13,99_16,99_17,99_18,99_19,99_20'),
    (3, 1, '1_1,2_4,10_2,5_10,6_13,7_16,99_17,99_20,99_9,99_12,99_14,99_15,99_18,99_19');

-- Constants (Constants): fieldValue numbers joined by '_'; fileldValueType 1 is int.
-- 9: soul-force cap.
CREATE TABLE constants (
    ID INTEGER PRIMARY KEY,
    fieldValue TEXT NOT NULL DEFAULT '',
    fileldValueType INTEGER NOT NULL DEFAULT 0
);
INSERT INTO constants (ID, fieldValue, fileldValueType) VALUES
    (9, '100', 1);

-- The 招仙令 (PropDataManager.PROP_TYPE_ZHAOXIANLING, type 6): owning one lights the draw and
-- market badges.
INSERT INTO prop (symbol, name, type, typeValue, quality, description, attrKey, attrValue) VALUES
    (4001, '招仙令', 6, 0, 3, '可在商店招募一位仙人。', '', '');

-- Functions opened by level (FunctionLevel, read by FunctionOpenMngr): openFunc is an
-- OpenFunConstant id (1 card evolution, 3 sign-in, 11 lineup).
CREATE TABLE functionlevel (
    symbol INTEGER PRIMARY KEY,
    openFunc INTEGER NOT NULL DEFAULT 0,
    openLevel INTEGER NOT NULL DEFAULT 0,
    description TEXT NOT NULL DEFAULT ''
);
INSERT INTO functionlevel (symbol, openFunc, openLevel, description) VALUES
    (1, 1, 1, '仙人进化'),
    (2, 11, 1, '布阵'),
    (3, 3, 2, '每日签到');
