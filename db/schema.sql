-- The tables that FormMain's SQL and ReaderUtils.AgentStatus use. Safe to load again.

CREATE TABLE IF NOT EXISTS league (
    ID              INT AUTO_INCREMENT PRIMARY KEY,
    code            VARCHAR(20) NOT NULL,
    name            VARCHAR(100) NOT NULL,
    datafeedChar    VARCHAR(20)
);

CREATE TABLE IF NOT EXISTS team (
    ID              INT AUTO_INCREMENT PRIMARY KEY,
    code            VARCHAR(20) NOT NULL,
    name            VARCHAR(100),
    location        VARCHAR(100),
    datafeedChar    VARCHAR(20),
    leagueID        INT NOT NULL
);

-- hscore and vscore are empty before the start; the times are written as 'yyyy-MM-dd H:mm:ss'.
CREATE TABLE IF NOT EXISTS score (
    ID              INT AUTO_INCREMENT PRIMARY KEY,
    leagueID        INT NOT NULL,
    hteamID         INT NOT NULL,
    vteamID         INT NOT NULL,
    gamestate       VARCHAR(20) NOT NULL,
    hscore          VARCHAR(10) NOT NULL DEFAULT '',
    vscore          VARCHAR(10) NOT NULL DEFAULT '',
    output          TINYINT(1) NOT NULL DEFAULT 0,
    status          VARCHAR(20),
    gamestart       DATETIME,
    expires         DATETIME,
    onairstart      DATETIME,
    datafeedID      INT,
    source          VARCHAR(20),
    manual          TINYINT(1) NOT NULL DEFAULT 0
);

-- The heartbeat: one row a program.
CREATE TABLE IF NOT EXISTS agentstatus (
    agent           VARCHAR(50) PRIMARY KEY,
    active          TINYINT(1) NOT NULL,
    message         VARCHAR(255),
    intervalMinutes INT,
    lastBeat        DATETIME
);
