-- Stand-in for the voice-mail server's directory database (schema), reached over ODBC by both
-- replacement libraries (stubs/RestFunctions.cs and stubs/OdbcSdk.cs). Loaded by start.sh.
-- Objects sit in a partition (partitionobjectid); a tenant owns its partition, search space,
-- phone systems and classes of service through tbl_TenantAttributeMapping, and its schedules
-- through tenantobjectid. Foreign keys follow the ODBC removal order: templates, directory
-- handlers, users, call handlers, interview handlers, lists, classes of service, routing rules,
-- partitions, search spaces, schedule sets, schedules, phone systems, tenant rows.

CREATE TABLE tbl_partition
(
    objectid uuid PRIMARY KEY,
    name text NOT NULL UNIQUE CHECK (name <> ''),
    description text
);

CREATE TABLE tbl_searchspace
(
    objectid uuid PRIMARY KEY,
    name text NOT NULL UNIQUE CHECK (name <> ''),
    description text
);

-- No foreign key to the partition: the ODBC steps remove the partition before this row.
CREATE TABLE tbl_tenant
(
    objectid uuid PRIMARY KEY,
    alias text NOT NULL UNIQUE CHECK (alias <> ''),
    description text,
    partitionobjectid uuid NOT NULL
);

-- attributetype: 0 partition, 1 phone system, 2 class of service, 5 search space.
CREATE TABLE tbl_TenantAttributeMapping
(
    tenantobjectid uuid NOT NULL REFERENCES tbl_tenant,
    attributeobjectid uuid NOT NULL,
    attributetype int NOT NULL CHECK (attributetype IN (0, 1, 2, 5)),
    PRIMARY KEY (tenantobjectid, attributeobjectid)
);

CREATE TABLE tbl_phonesystem
(
    objectid uuid PRIMARY KEY,
    displayname text NOT NULL CHECK (displayname <> ''),
    portcount int NOT NULL DEFAULT 0
);

CREATE TABLE tbl_cos
(
    objectid uuid PRIMARY KEY,
    displayname text NOT NULL CHECK (displayname <> '')
);

CREATE TABLE tbl_scheduleset
(
    objectid uuid PRIMARY KEY,
    displayname text NOT NULL CHECK (displayname <> ''),
    tenantobjectid uuid REFERENCES tbl_tenant
);

CREATE TABLE tbl_schedule
(
    objectid uuid PRIMARY KEY,
    displayname text NOT NULL CHECK (displayname <> ''),
    tenantobjectid uuid REFERENCES tbl_tenant
);

CREATE TABLE tbl_schedulesetmember
(
    schedulesetobjectid uuid NOT NULL REFERENCES tbl_scheduleset,
    scheduleobjectid uuid NOT NULL REFERENCES tbl_schedule,
    PRIMARY KEY (schedulesetobjectid, scheduleobjectid)
);

CREATE TABLE tbl_usertemplate
(
    objectid uuid PRIMARY KEY,
    alias text NOT NULL UNIQUE CHECK (alias <> ''),
    displayname text NOT NULL CHECK (displayname <> ''),
    city text,
    department text,
    billingid text,
    partitionobjectid uuid NOT NULL REFERENCES tbl_partition,
    cosobjectid uuid REFERENCES tbl_cos,
    mediaswitchobjectid uuid REFERENCES tbl_phonesystem
);

CREATE TABLE tbl_subscriber
(
    objectid uuid PRIMARY KEY,
    alias text NOT NULL UNIQUE CHECK (alias <> ''),
    displayname text NOT NULL CHECK (displayname <> ''),
    firstname text,
    lastname text,
    dtmfaccessid text,
    city text,
    department text,
    employeeid text,
    partitionobjectid uuid NOT NULL REFERENCES tbl_partition,
    cosobjectid uuid REFERENCES tbl_cos,
    mediaswitchobjectid uuid REFERENCES tbl_phonesystem
);

CREATE TABLE tbl_directoryhandler
(
    objectid uuid PRIMARY KEY,
    displayname text NOT NULL CHECK (displayname <> ''),
    dtmfaccessid text,
    voiceenabled boolean NOT NULL DEFAULT false,
    partitionobjectid uuid NOT NULL REFERENCES tbl_partition
);

-- A primary call handler belongs to its user (subscriberobjectid) and goes with it.
CREATE TABLE tbl_callhandler
(
    objectid uuid PRIMARY KEY,
    displayname text NOT NULL CHECK (displayname <> ''),
    dtmfaccessid text,
    isprimary boolean NOT NULL DEFAULT false,
    partitionobjectid uuid NOT NULL REFERENCES tbl_partition,
    subscriberobjectid uuid REFERENCES tbl_subscriber,
    recipientsubscriberobjectid uuid REFERENCES tbl_subscriber,
    aftergreetingobjectid uuid REFERENCES tbl_callhandler,
    directoryhandlerobjectid uuid REFERENCES tbl_directoryhandler,
    schedulesetobjectid uuid REFERENCES tbl_scheduleset,
    CHECK (isprimary = (subscriberobjectid IS NOT NULL))
);

CREATE TABLE tbl_callhandlertemplate
(
    objectid uuid PRIMARY KEY,
    displayname text NOT NULL CHECK (displayname <> ''),
    partitionobjectid uuid NOT NULL REFERENCES tbl_partition,
    schedulesetobjectid uuid REFERENCES tbl_scheduleset
);

CREATE TABLE tbl_interviewhandler
(
    objectid uuid PRIMARY KEY,
    displayname text NOT NULL CHECK (displayname <> ''),
    dtmfaccessid text,
    partitionobjectid uuid NOT NULL REFERENCES tbl_partition
);

CREATE TABLE tbl_distributionlist
(
    objectid uuid PRIMARY KEY,
    displayname text NOT NULL CHECK (displayname <> ''),
    dtmfaccessid text,
    alias text NOT NULL UNIQUE CHECK (alias <> ''),
    partitionobjectid uuid NOT NULL REFERENCES tbl_partition
);

CREATE TABLE tbl_routingrule
(
    objectid uuid PRIMARY KEY,
    displayname text NOT NULL CHECK (displayname <> ''),
    ruleindex int NOT NULL DEFAULT 0,
    type int NOT NULL DEFAULT 0,
    state int NOT NULL DEFAULT 0,
    searchspaceobjectid uuid NOT NULL REFERENCES tbl_searchspace
);

-- Views read by the ODBC removal steps.
CREATE VIEW vw_subscriber AS SELECT * FROM tbl_subscriber;
CREATE VIEW vw_callhandlernonprimary AS SELECT * FROM tbl_callhandler WHERE NOT isprimary;
CREATE VIEW vw_interviewhandler AS SELECT * FROM tbl_interviewhandler;
CREATE VIEW vw_directoryhandler AS SELECT * FROM tbl_directoryhandler;
CREATE VIEW vw_scheduleset AS SELECT * FROM tbl_scheduleset;
CREATE VIEW vw_schedule AS SELECT * FROM tbl_schedule;
CREATE VIEW vw_usertemplate AS SELECT * FROM tbl_usertemplate;
CREATE VIEW vw_callhandlertemplate AS SELECT * FROM tbl_callhandlertemplate;
CREATE VIEW vw_distributionlist AS SELECT * FROM tbl_distributionlist;
CREATE VIEW vw_tenantattributemapping AS SELECT * FROM tbl_TenantAttributeMapping;
CREATE VIEW vw_routingrule AS SELECT * FROM tbl_routingrule;

-- Delete procedures called by the ODBC steps ({call csp_x(?, ...)}). Each raises when the object
-- (or the replacement) is missing; a replacement takes over the references to the deleted object.

-- Deletes the row with that objectid from the table, failing when there is none.
CREATE FUNCTION delete_one(pTable regclass, pObjectId uuid) RETURNS void
LANGUAGE plpgsql AS $$
DECLARE
    deleted int;
BEGIN
    EXECUTE format('DELETE FROM %s WHERE objectid = $1', pTable) USING pObjectId;
    GET DIAGNOSTICS deleted = ROW_COUNT;
    IF deleted = 0 THEN
        RAISE EXCEPTION '% % not found', pTable, pObjectId;
    END IF;
END $$;

-- Other handlers' message recipient and after-greeting target (the user's primary handler) move
-- to the replacement user; the user's primary call handler is removed with the user.
CREATE FUNCTION csp_subscriberdelete(pObjectId uuid, pReplacementSubscriberObjectId uuid) RETURNS void
LANGUAGE plpgsql AS $$
BEGIN
    IF NOT EXISTS (SELECT 1 FROM tbl_subscriber WHERE objectid = pReplacementSubscriberObjectId AND objectid <> pObjectId) THEN
        RAISE EXCEPTION 'replacement subscriber % not found', pReplacementSubscriberObjectId;
    END IF;
    UPDATE tbl_callhandler SET recipientsubscriberobjectid = pReplacementSubscriberObjectId
        WHERE recipientsubscriberobjectid = pObjectId AND subscriberobjectid IS DISTINCT FROM pObjectId;
    UPDATE tbl_callhandler SET aftergreetingobjectid = (SELECT objectid FROM tbl_callhandler WHERE subscriberobjectid = pReplacementSubscriberObjectId)
        WHERE aftergreetingobjectid IN (SELECT objectid FROM tbl_callhandler WHERE subscriberobjectid = pObjectId);
    DELETE FROM tbl_callhandler WHERE subscriberobjectid = pObjectId;
    PERFORM delete_one('tbl_subscriber', pObjectId);
END $$;

-- After-greeting targets move to the replacement handler. Primary handlers go with their user.
CREATE FUNCTION csp_callhandlerdelete(pObjectId uuid, pReplacementCallHandlerObjectId uuid) RETURNS void
LANGUAGE plpgsql AS $$
BEGIN
    IF NOT EXISTS (SELECT 1 FROM tbl_callhandler WHERE objectid = pReplacementCallHandlerObjectId AND objectid <> pObjectId) THEN
        RAISE EXCEPTION 'replacement call handler % not found', pReplacementCallHandlerObjectId;
    END IF;
    UPDATE tbl_callhandler SET aftergreetingobjectid = pReplacementCallHandlerObjectId WHERE aftergreetingobjectid = pObjectId;
    DELETE FROM tbl_callhandler WHERE objectid = pObjectId AND NOT isprimary;
    IF NOT FOUND THEN
        RAISE EXCEPTION 'call handler % not found or primary', pObjectId;
    END IF;
END $$;

-- Call handlers that send callers to this directory handler send them to the replacement.
CREATE FUNCTION csp_directoryhandlerdelete(pObjectId uuid, pReplacementDirectoryHandlerObjectId uuid) RETURNS void
LANGUAGE plpgsql AS $$
BEGIN
    IF NOT EXISTS (SELECT 1 FROM tbl_directoryhandler WHERE objectid = pReplacementDirectoryHandlerObjectId AND objectid <> pObjectId) THEN
        RAISE EXCEPTION 'replacement directory handler % not found', pReplacementDirectoryHandlerObjectId;
    END IF;
    UPDATE tbl_callhandler SET directoryhandlerobjectid = pReplacementDirectoryHandlerObjectId WHERE directoryhandlerobjectid = pObjectId;
    PERFORM delete_one('tbl_directoryhandler', pObjectId);
END $$;

CREATE FUNCTION csp_interviewhandlerdelete(pObjectId uuid) RETURNS void LANGUAGE sql AS $$ SELECT delete_one('tbl_interviewhandler', pObjectId) $$;

CREATE FUNCTION csp_schedulesetdelete(pObjectId uuid) RETURNS void LANGUAGE sql AS $$
    DELETE FROM tbl_schedulesetmember WHERE schedulesetobjectid = pObjectId;
    SELECT delete_one('tbl_scheduleset', pObjectId) $$;

CREATE FUNCTION csp_scheduledelete(pObjectId uuid) RETURNS void LANGUAGE sql AS $$ SELECT delete_one('tbl_schedule', pObjectId) $$;

CREATE FUNCTION csp_usertemplatedelete(pObjectId uuid) RETURNS void LANGUAGE sql AS $$ SELECT delete_one('tbl_usertemplate', pObjectId) $$;

CREATE FUNCTION csp_callhandlertemplatedelete(pObjectId uuid) RETURNS void LANGUAGE sql AS $$ SELECT delete_one('tbl_callhandlertemplate', pObjectId) $$;

CREATE FUNCTION csp_distributionlistdelete(pObjectId uuid) RETURNS void LANGUAGE sql AS $$ SELECT delete_one('tbl_distributionlist', pObjectId) $$;

CREATE FUNCTION csp_cosdelete(pObjectId uuid) RETURNS void LANGUAGE sql AS $$ SELECT delete_one('tbl_cos', pObjectId) $$;

CREATE FUNCTION csp_routingruledelete(pObjectId uuid) RETURNS void LANGUAGE sql AS $$ SELECT delete_one('tbl_routingrule', pObjectId) $$;

CREATE FUNCTION csp_partitiondelete(pObjectId uuid) RETURNS void LANGUAGE sql AS $$ SELECT delete_one('tbl_partition', pObjectId) $$;

CREATE FUNCTION csp_searchspacedelete(pObjectId uuid) RETURNS void LANGUAGE sql AS $$ SELECT delete_one('tbl_searchspace', pObjectId) $$;

CREATE FUNCTION csp_mediaswitchdelete(pObjectId uuid) RETURNS void LANGUAGE sql AS $$ SELECT delete_one('tbl_phonesystem', pObjectId) $$;

-- The server's own tenant removal (REST Tenant.Delete): everything in one go, without
-- reassigning anything. An object outside the tenant that still refers to one of the tenant's
-- objects makes it fail, and then nothing is changed.
CREATE FUNCTION csp_tenantdelete(pObjectId uuid) RETURNS void
LANGUAGE plpgsql AS $$
DECLARE
    vTenant tbl_tenant;
    vDetail text;
BEGIN
    SELECT * INTO vTenant FROM tbl_tenant WHERE objectid = pObjectId;
    IF NOT FOUND THEN
        RAISE EXCEPTION 'tenant % not found', pObjectId;
    END IF;
    BEGIN
        DELETE FROM tbl_routingrule WHERE searchspaceobjectid IN
            (SELECT attributeobjectid FROM tbl_TenantAttributeMapping WHERE tenantobjectid = pObjectId AND attributetype = 5);
        DELETE FROM tbl_callhandler WHERE partitionobjectid = vTenant.partitionobjectid;
        DELETE FROM tbl_callhandlertemplate WHERE partitionobjectid = vTenant.partitionobjectid;
        DELETE FROM tbl_interviewhandler WHERE partitionobjectid = vTenant.partitionobjectid;
        DELETE FROM tbl_directoryhandler WHERE partitionobjectid = vTenant.partitionobjectid;
        DELETE FROM tbl_distributionlist WHERE partitionobjectid = vTenant.partitionobjectid;
        DELETE FROM tbl_usertemplate WHERE partitionobjectid = vTenant.partitionobjectid;
        DELETE FROM tbl_subscriber WHERE partitionobjectid = vTenant.partitionobjectid;
        DELETE FROM tbl_schedulesetmember WHERE schedulesetobjectid IN (SELECT objectid FROM tbl_scheduleset WHERE tenantobjectid = pObjectId);
        DELETE FROM tbl_scheduleset WHERE tenantobjectid = pObjectId;
        DELETE FROM tbl_schedule WHERE tenantobjectid = pObjectId;
        DELETE FROM tbl_cos WHERE objectid IN
            (SELECT attributeobjectid FROM tbl_TenantAttributeMapping WHERE tenantobjectid = pObjectId AND attributetype = 2);
        DELETE FROM tbl_phonesystem WHERE objectid IN
            (SELECT attributeobjectid FROM tbl_TenantAttributeMapping WHERE tenantobjectid = pObjectId AND attributetype = 1);
        DELETE FROM tbl_searchspace WHERE objectid IN
            (SELECT attributeobjectid FROM tbl_TenantAttributeMapping WHERE tenantobjectid = pObjectId AND attributetype = 5);
        DELETE FROM tbl_partition WHERE objectid = vTenant.partitionobjectid OR objectid IN
            (SELECT attributeobjectid FROM tbl_TenantAttributeMapping WHERE tenantobjectid = pObjectId AND attributetype = 0);
        DELETE FROM tbl_TenantAttributeMapping WHERE tenantobjectid = pObjectId;
        DELETE FROM tbl_tenant WHERE objectid = pObjectId;
    EXCEPTION WHEN foreign_key_violation THEN
        GET STACKED DIAGNOSTICS vDetail = PG_EXCEPTION_DETAIL;
        RAISE EXCEPTION 'tenant % cannot be deleted: % (%)', vTenant.alias, SQLERRM, vDetail;
    END;
END $$;
