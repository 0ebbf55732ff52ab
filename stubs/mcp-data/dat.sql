-- Stand-in for the data server's database (005_FenraVexMcp): the tables and columns the code reads,
-- a few items, effects and augments, and two tools in `_tools` built from three `_procs`.
CREATE TABLE items (id INTEGER PRIMARY KEY, name TEXT, min_level INTEGER, slot TEXT, weenie_type INTEGER, version INTEGER);
CREATE TABLE item_effect_stats (item_id INTEGER, stat TEXT, bonus_type TEXT, value REAL);
CREATE TABLE item_effects (item_id INTEGER, display_name TEXT, description TEXT);
CREATE TABLE augment_categories (item_id INTEGER, category TEXT);
CREATE TABLE item_augments (item_id INTEGER, slot_type TEXT, item_version INTEGER);
CREATE TABLE slot_accepts (slot_color TEXT, accepted_category TEXT);
CREATE TABLE _procs (name TEXT PRIMARY KEY, params TEXT, sql TEXT);
CREATE TABLE _tools (definition TEXT);

INSERT INTO items VALUES
 (1, 'Helm of Vigor', 10, 'Head', 1, 1),
 (2, 'Cap of Grace', 5, 'Head', 1, 1),
 (3, 'Boots of Striding', 20, 'Feet', 1, 1),
 (4, 'Ring of Power', 30, 'Finger1,Finger2', 1, 1),
 (5, 'Bracers of Freedom', 8, 'Wrists', 1, 1),
 (6, 'Longsword', 12, 'Weapon1', 1, 1),
 (100, 'Sapphire of Health', 1, NULL, 852097, 1),
 (101, 'Ruby of Health', 1, NULL, 852097, 1);
INSERT INTO item_effect_stats VALUES
 (1, 'Constitution', 'Enhancement', 5), (2, 'Constitution', 'Insight', 2), (3, 'Constitution', 'Enhancement', 3),
 (4, 'Constitution', 'Enhancement', 7), (6, 'Constitution', 'Enhancement', 4),
 (100, 'Constitution', 'Quality', 3), (101, 'Constitution', 'Exceptional', 2);
INSERT INTO item_effects VALUES
 (1, 'Constitution +5', '<em>Enhancement</em> bonus<br/>to Constitution'),
 (2, 'Freedom of Movement', 'Immune to &quot;paralysis&quot;<br>and slows'),
 (3, 'Striding III', 'Run speed'),
 (5, 'Freedom of Movement', 'Immune to paralysis');
INSERT INTO augment_categories VALUES (100, 'Blue'), (101, 'Red');
INSERT INTO item_augments VALUES (1, 'Colorless', 1), (6, 'Red', 1);
INSERT INTO slot_accepts VALUES ('Colorless', 'Blue'), ('Colorless', 'Red');

INSERT INTO _procs VALUES
 ('item_by_id', '[{"name":"id","type":"int","required":true,"description":"Item id"}]',
  'SELECT id, name, min_level, slot FROM items WHERE id = $id'),
 ('items_search', '[{"name":"name","type":"text","required":true,"description":"Part of the name"},{"name":"max_level","type":"int","required":false,"description":"Level cap"},{"name":"slots","type":"set","required":false,"description":"Slot tokens"}]',
  'SELECT id, name, min_level, slot FROM items WHERE name LIKE ''%'' || $name || ''%'' AND ($max_level IS NULL OR min_level <= $max_level) AND ($slots IS NULL OR slot IN (SELECT value FROM json_each($slots))) ORDER BY id'),
 ('effects_for_items', '[{"name":"ids","type":"set","required":true,"description":"Item ids"}]',
  'SELECT item_id, display_name, description FROM item_effects WHERE item_id IN (SELECT value FROM json_each($ids)) ORDER BY item_id, display_name');
INSERT INTO _tools VALUES
 ('{"name":"get_item","description":"One item by id, with its effects.","params":[{"name":"id","type":"int","required":true,"description":"Item id"}],"root":{"proc":"item_by_id","args":{"id":"id"}},"returns":"object","children":[{"field":"effects","proc":"effects_for_items","key":{"ids":"id"},"returns":"list"}]}'),
 ('{"name":"search_items","description":"Items whose name contains a text.","params":[{"name":"name","type":"text","required":true,"description":"Part of the name"},{"name":"max_level","type":"int","required":false,"description":"Level cap"},{"name":"slots","type":"set","required":false,"description":"Slot tokens"}],"root":{"proc":"items_search","args":{"name":"name","max_level":"max_level","slots":"slots"}},"returns":"list"}');
