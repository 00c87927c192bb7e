-- The server's database (MariaDB). Load it into an empty database:
--   mysql -uroot NAME < sql/schema.sql
--
-- Conventions the code relies on:
-- * Flags are ENUM('0','1'): the code reads them as row[column].ToString() == "1".
-- * Ids the code casts to uint are INT UNSIGNED; counters it casts to int are INT; times
--   (Unix seconds, written from FlagsIntroducedNavigator.Category()) and heights are DOUBLE.
-- * Statements built from the string holders name these tables and columns; see the holders in
--   src/*/Holders.cs before renaming anything.

SET NAMES utf8mb4;

-- ------------------------------------------------------------------ users

CREATE TABLE users (
    id INT UNSIGNED NOT NULL AUTO_INCREMENT,
    username VARCHAR(50) NOT NULL,
    ticket VARCHAR(128) NULL DEFAULT NULL,
    `rank` INT UNSIGNED NOT NULL DEFAULT 1,
    credits INT NOT NULL DEFAULT 0,
    activity_points INT NOT NULL DEFAULT 0,
    look VARCHAR(255) NOT NULL DEFAULT '',
    gender VARCHAR(1) NOT NULL DEFAULT 'M',
    motto VARCHAR(100) NOT NULL DEFAULT '',
    online ENUM('0','1') NOT NULL DEFAULT '0',
    last_ip VARCHAR(45) NOT NULL DEFAULT '',
    volume INT NOT NULL DEFAULT 100,
    respect INT NOT NULL DEFAULT 0,
    respect_given INT NOT NULL DEFAULT 0,
    daily_respect_points INT NOT NULL DEFAULT 3,
    daily_pet_respect_points INT NOT NULL DEFAULT 3,
    achievement_score INT NOT NULL DEFAULT 0,
    quest_id INT UNSIGNED NOT NULL DEFAULT 0,
    quest_progress INT NOT NULL DEFAULT 0,
    cautions INT NOT NULL DEFAULT 0,
    muted ENUM('0','1') NOT NULL DEFAULT '0',
    vip ENUM('0','1') NOT NULL DEFAULT '0',
    hide_online ENUM('0','1') NOT NULL DEFAULT '0',
    home_room INT UNSIGNED NOT NULL DEFAULT 0,
    PRIMARY KEY (id),
    UNIQUE KEY username (username),
    KEY ticket (ticket)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- One row per user, created with the user: the login writes login_time here.
CREATE TABLE user_info (
    user_id INT UNSIGNED NOT NULL,
    registered_at DOUBLE NOT NULL DEFAULT 0,
    login_time DOUBLE NOT NULL DEFAULT 0,
    PRIMARY KEY (user_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE ranks (
    id INT UNSIGNED NOT NULL,
    name VARCHAR(50) NOT NULL DEFAULT '',
    flood_mute_seconds INT NOT NULL DEFAULT 30,
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE rank_rights (
    rank_id INT UNSIGNED NOT NULL,
    right_name VARCHAR(50) NOT NULL,
    PRIMARY KEY (rank_id, right_name)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

INSERT INTO ranks (id, name, flood_mute_seconds) VALUES
    (1, 'User', 30), (2, 'Club member', 30), (3, 'Helper', 15), (4, 'Senior helper', 15),
    (5, 'Moderator', 5), (6, 'Administrator', 5), (7, 'Owner', 5);
INSERT INTO rank_rights (rank_id, right_name) VALUES
    (5, 'mod_tool'), (5, 'mod_info'), (5, 'unkickable'), (5, 'unbannable'),
    (6, 'mod_tool'), (6, 'mod_info'), (6, 'unkickable'), (6, 'unbannable'),
    (7, 'mod_tool'), (7, 'mod_info'), (7, 'unkickable'), (7, 'unbannable');

-- A user with rows here has exactly these rights, whatever the rank.
CREATE TABLE user_rights (
    user_id INT UNSIGNED NOT NULL,
    right_name VARCHAR(50) NOT NULL,
    PRIMARY KEY (user_id, right_name)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE user_subscriptions (
    user_id INT UNSIGNED NOT NULL,
    subscription VARCHAR(50) NOT NULL,
    started_at INT NOT NULL DEFAULT 0,
    expires_at INT NOT NULL DEFAULT 0,
    PRIMARY KEY (user_id, subscription)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE user_badges (
    user_id INT UNSIGNED NOT NULL,
    badge VARCHAR(50) NOT NULL,
    slot INT NOT NULL DEFAULT 0,
    PRIMARY KEY (user_id, badge)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE user_effects (
    user_id INT UNSIGNED NOT NULL,
    effect_id INT NOT NULL,
    duration INT NOT NULL DEFAULT 3600,
    is_activated ENUM('0','1') NOT NULL DEFAULT '0',
    activated_at DOUBLE NOT NULL DEFAULT 0,
    PRIMARY KEY (user_id, effect_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE user_ignores (
    user_id INT UNSIGNED NOT NULL,
    ignored_id INT UNSIGNED NOT NULL,
    PRIMARY KEY (user_id, ignored_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE user_tags (
    user_id INT UNSIGNED NOT NULL,
    tag VARCHAR(30) NOT NULL,
    PRIMARY KEY (user_id, tag)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE wardrobe (
    user_id INT UNSIGNED NOT NULL,
    slot_id INT UNSIGNED NOT NULL,
    look VARCHAR(255) NOT NULL DEFAULT '',
    gender VARCHAR(1) NOT NULL DEFAULT 'M',
    PRIMARY KEY (user_id, slot_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE user_pets (
    id INT UNSIGNED NOT NULL AUTO_INCREMENT,
    user_id INT UNSIGNED NOT NULL,
    room_id INT UNSIGNED NOT NULL DEFAULT 0,
    name VARCHAR(16) NOT NULL,
    type INT UNSIGNED NOT NULL DEFAULT 0,
    race VARCHAR(10) NOT NULL DEFAULT '0',
    color VARCHAR(10) NOT NULL DEFAULT 'FFFFFF',
    experience INT NOT NULL DEFAULT 0,
    energy INT NOT NULL DEFAULT 100,
    nutrition INT NOT NULL DEFAULT 100,
    respect INT NOT NULL DEFAULT 0,
    created_at DOUBLE NOT NULL DEFAULT 0,
    x INT NOT NULL DEFAULT 0,
    y INT NOT NULL DEFAULT 0,
    z DOUBLE NOT NULL DEFAULT 0,
    PRIMARY KEY (id),
    KEY user_room (user_id, room_id),
    KEY room_id (room_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ------------------------------------------------------------------ messenger

-- One row per friendship, in either order.
CREATE TABLE messenger_friendships (
    user_one_id INT UNSIGNED NOT NULL,
    user_two_id INT UNSIGNED NOT NULL,
    PRIMARY KEY (user_one_id, user_two_id),
    KEY user_two_id (user_two_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE messenger_requests (
    sender_id INT UNSIGNED NOT NULL,
    receiver_id INT UNSIGNED NOT NULL,
    PRIMARY KEY (sender_id, receiver_id),
    KEY receiver_id (receiver_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ------------------------------------------------------------------ rooms

CREATE TABLE room_models (
    id VARCHAR(50) NOT NULL,
    door_x INT NOT NULL DEFAULT 0,
    door_y INT NOT NULL DEFAULT 0,
    door_z DOUBLE NOT NULL DEFAULT 0,
    door_direction INT NOT NULL DEFAULT 2,
    heightmap TEXT NOT NULL,
    public_items TEXT NOT NULL,
    club_only ENUM('0','1') NOT NULL DEFAULT '0',
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- The map of a room whose model is 'custom'.
CREATE TABLE room_custom_models (
    room_id INT UNSIGNED NOT NULL,
    door_x INT NOT NULL DEFAULT 0,
    door_y INT NOT NULL DEFAULT 0,
    door_z DOUBLE NOT NULL DEFAULT 0,
    heightmap TEXT NOT NULL,
    PRIMARY KEY (room_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE rooms (
    id INT UNSIGNED NOT NULL AUTO_INCREMENT,
    type VARCHAR(10) NOT NULL DEFAULT 'private',
    name VARCHAR(100) NOT NULL DEFAULT '',
    description VARCHAR(255) NOT NULL DEFAULT '',
    owner VARCHAR(50) NOT NULL DEFAULT '',
    state VARCHAR(10) NOT NULL DEFAULT 'open',
    password VARCHAR(50) NOT NULL DEFAULT '',
    model VARCHAR(50) NOT NULL DEFAULT 'model_a',
    category INT NOT NULL DEFAULT 0,
    score INT NOT NULL DEFAULT 0,
    users_now INT NOT NULL DEFAULT 0,
    users_max INT NOT NULL DEFAULT 25,
    tags VARCHAR(255) NOT NULL DEFAULT '',
    icon VARCHAR(100) NOT NULL DEFAULT '',
    wallpaper VARCHAR(20) NOT NULL DEFAULT '0.0',
    floor VARCHAR(20) NOT NULL DEFAULT '0.0',
    landscape VARCHAR(20) NOT NULL DEFAULT '0.0',
    allow_pets ENUM('0','1') NOT NULL DEFAULT '1',
    allow_pets_eat ENUM('0','1') NOT NULL DEFAULT '0',
    allow_walkthrough ENUM('0','1') NOT NULL DEFAULT '1',
    hide_walls ENUM('0','1') NOT NULL DEFAULT '0',
    dimmer_preset INT NOT NULL DEFAULT 1,
    PRIMARY KEY (id),
    KEY owner (owner),
    KEY category_score (category, score)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE room_rights (
    room_id INT UNSIGNED NOT NULL,
    user_id INT UNSIGNED NOT NULL,
    PRIMARY KEY (room_id, user_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- One row per stay in a room; left_at stays 0 while the user is inside.
CREATE TABLE room_visits (
    id INT UNSIGNED NOT NULL AUTO_INCREMENT,
    user_id INT UNSIGNED NOT NULL,
    room_id INT UNSIGNED NOT NULL,
    entered_at DOUBLE NOT NULL DEFAULT 0,
    left_at DOUBLE NOT NULL DEFAULT 0,
    PRIMARY KEY (id),
    KEY room_user (room_id, user_id),
    KEY user_id (user_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE room_dimmer_presets (
    room_id INT UNSIGNED NOT NULL,
    preset_id INT NOT NULL,
    color VARCHAR(10) NOT NULL DEFAULT '#000000',
    intensity INT NOT NULL DEFAULT 255,
    background_only ENUM('0','1') NOT NULL DEFAULT '0',
    PRIMARY KEY (room_id, preset_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE favorites (
    user_id INT UNSIGNED NOT NULL,
    room_id INT UNSIGNED NOT NULL,
    PRIMARY KEY (user_id, room_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Public rooms and categories of the navigator.
CREATE TABLE navigator_publics (
    id INT NOT NULL AUTO_INCREMENT,
    parent_id INT NOT NULL DEFAULT 0,
    caption VARCHAR(100) NOT NULL DEFAULT '',
    image VARCHAR(100) NOT NULL DEFAULT '',
    type VARCHAR(20) NOT NULL DEFAULT 'room',
    room_id INT UNSIGNED NOT NULL DEFAULT 0,
    is_category INT NOT NULL DEFAULT 0,
    order_num INT NOT NULL DEFAULT 0,
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- The room models: a heightmap row ends with a carriage return; a digit is a tile's height, x
-- a tile that does not exist.
INSERT INTO room_models (id, door_x, door_y, door_z, door_direction, heightmap, public_items) VALUES
('model_a', 0, 3, 0, 2, 'xxxxxx\rx00000\rx00000\r000000\rx00000\rx00000\r', '');

-- ------------------------------------------------------------------ furniture and items

CREATE TABLE furniture (
    id INT UNSIGNED NOT NULL AUTO_INCREMENT,
    sprite_id INT NOT NULL DEFAULT 0,
    public_name VARCHAR(100) NOT NULL DEFAULT '',
    item_name VARCHAR(100) NOT NULL DEFAULT '',
    type VARCHAR(1) NOT NULL DEFAULT 's',
    width INT NOT NULL DEFAULT 1,
    length INT NOT NULL DEFAULT 1,
    stack_height DOUBLE NOT NULL DEFAULT 0,
    can_stack ENUM('0','1') NOT NULL DEFAULT '1',
    can_sit ENUM('0','1') NOT NULL DEFAULT '0',
    is_walkable ENUM('0','1') NOT NULL DEFAULT '0',
    allow_recycle ENUM('0','1') NOT NULL DEFAULT '1',
    allow_trade ENUM('0','1') NOT NULL DEFAULT '1',
    allow_marketplace_sell ENUM('0','1') NOT NULL DEFAULT '1',
    allow_gift ENUM('0','1') NOT NULL DEFAULT '1',
    allow_inventory_stack ENUM('0','1') NOT NULL DEFAULT '1',
    interaction_type VARCHAR(50) NOT NULL DEFAULT 'default',
    interaction_modes_count INT NOT NULL DEFAULT 1,
    vending_ids VARCHAR(255) NOT NULL DEFAULT '',
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- A user's item: in the inventory while room_id is 0, else placed in that room.
CREATE TABLE items (
    id INT UNSIGNED NOT NULL AUTO_INCREMENT,
    user_id INT UNSIGNED NOT NULL,
    room_id INT UNSIGNED NOT NULL DEFAULT 0,
    furniture_id INT UNSIGNED NOT NULL,
    extra_data TEXT NOT NULL,
    x INT NOT NULL DEFAULT 0,
    y INT NOT NULL DEFAULT 0,
    z DOUBLE NOT NULL DEFAULT 0,
    rotation INT NOT NULL DEFAULT 0,
    wall_position VARCHAR(100) NOT NULL DEFAULT '',
    PRIMARY KEY (id),
    KEY user_room (user_id, room_id),
    KEY room_id (room_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE teleport_links (
    item_id INT UNSIGNED NOT NULL,
    linked_id INT UNSIGNED NOT NULL,
    PRIMARY KEY (item_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ------------------------------------------------------------------ catalogue and marketplace

CREATE TABLE catalog_pages (
    id INT NOT NULL AUTO_INCREMENT,
    parent_id INT NOT NULL DEFAULT -1,
    caption VARCHAR(100) NOT NULL DEFAULT '',
    visible ENUM('0','1') NOT NULL DEFAULT '1',
    enabled ENUM('0','1') NOT NULL DEFAULT '1',
    min_rank INT UNSIGNED NOT NULL DEFAULT 1,
    club_only ENUM('0','1') NOT NULL DEFAULT '0',
    icon_color INT NOT NULL DEFAULT 1,
    icon_image INT NOT NULL DEFAULT 1,
    layout VARCHAR(50) NOT NULL DEFAULT 'default_3x3',
    page_headline VARCHAR(100) NOT NULL DEFAULT '',
    page_teaser VARCHAR(100) NOT NULL DEFAULT '',
    page_special VARCHAR(100) NOT NULL DEFAULT '',
    page_text1 TEXT NOT NULL,
    page_text2 TEXT NOT NULL,
    page_text_details TEXT NOT NULL,
    page_text_teaser TEXT NOT NULL,
    page_link_description VARCHAR(255) NOT NULL DEFAULT '',
    page_link_pagename VARCHAR(255) NOT NULL DEFAULT '',
    order_num INT NOT NULL DEFAULT 0,
    PRIMARY KEY (id),
    KEY parent_id (parent_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE catalog_items (
    id INT UNSIGNED NOT NULL AUTO_INCREMENT,
    page_id INT NOT NULL,
    furniture_id INT UNSIGNED NOT NULL,
    name VARCHAR(100) NOT NULL DEFAULT '',
    cost_credits INT NOT NULL DEFAULT 0,
    cost_activity_points INT NOT NULL DEFAULT 0,
    amount INT NOT NULL DEFAULT 1,
    PRIMARY KEY (id),
    KEY page_id (page_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE recycler_rewards (
    id INT UNSIGNED NOT NULL AUTO_INCREMENT,
    furniture_id INT UNSIGNED NOT NULL,
    amount INT UNSIGNED NOT NULL DEFAULT 1,
    level INT UNSIGNED NOT NULL DEFAULT 1,
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- state: 1 on sale, 2 sold (the seller has not collected the credits yet).
CREATE TABLE marketplace_offers (
    offer_id INT UNSIGNED NOT NULL AUTO_INCREMENT,
    item_id INT UNSIGNED NOT NULL,
    furniture_id INT UNSIGNED NOT NULL,
    user_id INT UNSIGNED NOT NULL,
    asking_price INT NOT NULL,
    total_price INT NOT NULL,
    public_name VARCHAR(100) NOT NULL DEFAULT '',
    sprite_id INT NOT NULL DEFAULT 0,
    item_type INT NOT NULL DEFAULT 1,
    timestamp DOUBLE NOT NULL DEFAULT 0,
    state INT NOT NULL DEFAULT 1,
    extra_data TEXT NOT NULL,
    PRIMARY KEY (offer_id),
    KEY user_state (user_id, state),
    KEY state_time (state, timestamp)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ------------------------------------------------------------------ bots

CREATE TABLE bots (
    id INT UNSIGNED NOT NULL AUTO_INCREMENT,
    room_id INT UNSIGNED NOT NULL,
    name VARCHAR(50) NOT NULL DEFAULT '',
    motto VARCHAR(100) NOT NULL DEFAULT '',
    look VARCHAR(255) NOT NULL DEFAULT '',
    x INT NOT NULL DEFAULT 0,
    y INT NOT NULL DEFAULT 0,
    z DOUBLE NOT NULL DEFAULT 0,
    rotation INT NOT NULL DEFAULT 2,
    walk_mode VARCHAR(20) NOT NULL DEFAULT 'freeroam',
    PRIMARY KEY (id),
    KEY room_id (room_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE bot_speech (
    id INT UNSIGNED NOT NULL AUTO_INCREMENT,
    bot_id INT UNSIGNED NOT NULL,
    text VARCHAR(255) NOT NULL DEFAULT '',
    shout ENUM('0','1') NOT NULL DEFAULT '0',
    PRIMARY KEY (id),
    KEY bot_id (bot_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- keywords: separated by ';', any one found in a chat line calls the reply.
-- response_type: say, shout or whisper. serve_id: the item handed to the speaker (0: none).
CREATE TABLE bot_responses (
    id INT UNSIGNED NOT NULL AUTO_INCREMENT,
    bot_id INT UNSIGNED NOT NULL,
    keywords VARCHAR(255) NOT NULL DEFAULT '',
    response VARCHAR(255) NOT NULL DEFAULT '',
    response_type VARCHAR(10) NOT NULL DEFAULT 'say',
    serve_id INT NOT NULL DEFAULT 0,
    PRIMARY KEY (id),
    KEY bot_id (bot_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ------------------------------------------------------------------ quests and achievements

-- category: room_builder, social, identity or explore.
CREATE TABLE quests (
    id INT UNSIGNED NOT NULL AUTO_INCREMENT,
    category VARCHAR(50) NOT NULL DEFAULT '',
    series_number INT NOT NULL DEFAULT 1,
    data VARCHAR(100) NOT NULL DEFAULT '',
    goal INT NOT NULL DEFAULT 1,
    reward INT NOT NULL DEFAULT 0,
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- The quests a user has completed.
CREATE TABLE user_quests (
    user_id INT UNSIGNED NOT NULL,
    quest_id INT UNSIGNED NOT NULL,
    PRIMARY KEY (user_id, quest_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE achievements (
    id INT UNSIGNED NOT NULL AUTO_INCREMENT,
    type VARCHAR(50) NOT NULL DEFAULT '',
    levels INT NOT NULL DEFAULT 1,
    badge VARCHAR(50) NOT NULL DEFAULT '',
    reward_points INT NOT NULL DEFAULT 0,
    reward_multiplier DOUBLE NOT NULL DEFAULT 1,
    dynamic_badge ENUM('0','1') NOT NULL DEFAULT '1',
    score INT NOT NULL DEFAULT 0,
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE user_achievements (
    user_id INT UNSIGNED NOT NULL,
    achievement_id INT UNSIGNED NOT NULL,
    level INT NOT NULL DEFAULT 1,
    PRIMARY KEY (user_id, achievement_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ------------------------------------------------------------------ help and moderation

CREATE TABLE help_categories (
    id INT UNSIGNED NOT NULL AUTO_INCREMENT,
    caption VARCHAR(100) NOT NULL DEFAULT '',
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE help_topics (
    id INT NOT NULL AUTO_INCREMENT,
    category_id INT UNSIGNED NOT NULL,
    title VARCHAR(100) NOT NULL DEFAULT '',
    body TEXT NOT NULL,
    PRIMARY KEY (id),
    KEY category_id (category_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- status: open, picked or closed.
CREATE TABLE moderation_tickets (
    id INT UNSIGNED NOT NULL AUTO_INCREMENT,
    status VARCHAR(10) NOT NULL DEFAULT 'open',
    score INT NOT NULL DEFAULT 1,
    category INT NOT NULL DEFAULT 0,
    sender_id INT UNSIGNED NOT NULL,
    reported_id INT UNSIGNED NOT NULL DEFAULT 0,
    moderator_id INT UNSIGNED NOT NULL DEFAULT 0,
    message TEXT NOT NULL,
    room_id INT UNSIGNED NOT NULL DEFAULT 0,
    room_name VARCHAR(100) NOT NULL DEFAULT '',
    timestamp DOUBLE NOT NULL DEFAULT 0,
    PRIMARY KEY (id),
    KEY status (status)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ban_type: user (value is a user name) or ip (value is an address).
CREATE TABLE bans (
    id INT UNSIGNED NOT NULL AUTO_INCREMENT,
    ban_type VARCHAR(10) NOT NULL DEFAULT 'user',
    value VARCHAR(50) NOT NULL,
    reason VARCHAR(255) NOT NULL DEFAULT '',
    expire DOUBLE NOT NULL DEFAULT 0,
    added_by VARCHAR(50) NOT NULL DEFAULT '',
    added_at DOUBLE NOT NULL DEFAULT 0,
    PRIMARY KEY (id),
    KEY expire (expire)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE chatlogs (
    id INT UNSIGNED NOT NULL AUTO_INCREMENT,
    user_id INT UNSIGNED NOT NULL,
    room_id INT UNSIGNED NOT NULL,
    hour INT NOT NULL,
    minute INT NOT NULL,
    message TEXT NOT NULL,
    username VARCHAR(50) NOT NULL DEFAULT '',
    full_date VARCHAR(100) NOT NULL DEFAULT '',
    PRIMARY KEY (id),
    KEY user_id (user_id),
    KEY room_id (room_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ------------------------------------------------------------------ server

-- The one settings row, read at start.
CREATE TABLE settings (
    id INT UNSIGNED NOT NULL,
    max_rooms_per_user INT NOT NULL,
    welcome_message TEXT NOT NULL,
    reward_interval INT NOT NULL,
    reward_credits INT NOT NULL,
    reward_activity_points INT NOT NULL,
    log_commands ENUM('0','1') NOT NULL,
    log_chat ENUM('0','1') NOT NULL,
    enable_trading ENUM('0','1') NOT NULL,
    enable_marketplace ENUM('0','1') NOT NULL,
    server_name VARCHAR(50) NOT NULL,
    check_ticket_ip ENUM('0','1') NOT NULL,
    place_with_rights ENUM('0','1') NOT NULL,
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

INSERT INTO settings (id, max_rooms_per_user, welcome_message, reward_interval, reward_credits,
    reward_activity_points, log_commands, log_chat, enable_trading, enable_marketplace,
    server_name, check_ticket_ip, place_with_rights)
VALUES (1, 25, 'Welcome!<br>Have fun and be kind.', 15, 5, 5, '1', '1', '1', '1',
    'Room Server', '0', '1');

-- The chat filter: each word is replaced wherever it stands, whatever its case.
CREATE TABLE wordfilter (
    word VARCHAR(100) NOT NULL,
    replacement VARCHAR(100) NOT NULL DEFAULT '***',
    PRIMARY KEY (word)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Written when the server stops.
CREATE TABLE server_status (
    id INT UNSIGNED NOT NULL,
    status INT NOT NULL DEFAULT 0,
    users_online INT NOT NULL DEFAULT 0,
    rooms_loaded INT NOT NULL DEFAULT 0,
    server_version INT NOT NULL DEFAULT 0,
    stamp DOUBLE NOT NULL DEFAULT 0,
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
