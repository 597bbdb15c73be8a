/*
 * Validates, defaults, searches, pages through, inserts, updates and deletes MRVDTLM rows keyed on
 * MR_DT for the UID08029BE entity, filling display fields from the MRVHDTM, WORHDTM, PARTBLM and
 * REASNTM tables. Initialize hands the inherited Trans, ZZLiveBlock and ZZLOGON_ID to the helper
 * objects, so it has to run before any other method uses them. Every single-entity operation first
 * checks screen rights through _DocsPermission, then builds a CriteriaRetrieve, lets
 * _DataPermission add its restrictions, and queries through Trans. Problems are not thrown; they
 * are added as LogisticException entries to the entity's Exceptions list, and callers decide from
 * that list. AddNew and Update run Verify first and write nothing if it reported anything.
 */
using System;
using System.Collections.Generic;

using Ixlelin.Entity;
using Dot.StreamObject;
using Dot.StreamObject.Independent;
using Ixlelin.Framework;
using Ixlelin.Framework.Util;
using Ixlelin.Framework.Business;


namespace Ixlelin.UserPanel
{
    /// <summary>
    /// Business logic for screen code UID08029B. Each public method that takes one UID08029BE
    /// returns that same object after changing it in place. The list overloads return a new list
    /// that holds the same objects. The query fields below are instance state reused by every
    /// method, so calls on one instance must not overlap.
    /// </summary>
    public class UID08029BM : BLogic
    {
        /// <summary>
        /// Tag passed to every ZZTrace.Debug call in this class, so all trace lines from these
        /// methods carry the same source name.
        /// </summary>
        private const string ZFILE_NAME = "UID08029BM";
        private const string IXLELIN_EDITION = "MIN";

        /// <summary>
        /// Working query objects shared by every lookup. Each lookup builds a fresh
        /// CriteriaRetrieve, takes a new Condition from it and overwrites the result container. The
        /// values are only meaningful right after they are assigned; no method reads what a
        /// previous call left in them.
        /// </summary>
        private CriteriaRetrieve        objRetrieveEntity;
        private List<EntityObject>      objEntityContainer;
        private Condition               objCondition;

        /// <summary>
        /// Supplies per-field default values in Default. It carries the screen code set in the
        /// constructor and the transaction data copied in Initialize.
        /// </summary>
        private ZZDefault               objDefault          = new ZZDefault();
        /// <summary>
        /// Row-level permission helper. TABLE_NAME is shared state that each lookup rewrites just
        /// before handing its Condition to AccessCondition, UpdateCondition or DeleteCondition. Any
        /// new lookup has to set TABLE_NAME first, or it inherits whatever table the previous
        /// lookup left.
        /// </summary>
        private ZZDataPermission        _DataPermission     = new ZZDataPermission();
        /// <summary>
        /// Screen-level rights. Each operation asks it for one action: ACCESS for Search and
        /// Retrieves, and ADDNEW, UPDATE or DELETE for the write methods. A refusal ends the method
        /// with a Not...Right exception.
        /// </summary>
        private ZZDocsPermission        _DocsPermission     = new ZZDocsPermission();
        /// <summary>
        /// Read only in Retrieves, for the ZZOrderByAsc flag that sets the direction of all record
        /// navigation.
        /// </summary>
        private ZZSetting               _Setting            = new ZZSetting();
        /// <summary>
        /// Turns the ZADD_DATE and ZCHG_DATE audit timestamps into the string fields UZADD_DATE and
        /// UZCHG_DATE on the entity.
        /// </summary>
        private XConvert                _Convert            = new XConvert();

        //===>[USER_PANEL_CONSTRUCTOR]---------------------------------------------

        public UID08029BM()
        {
            // The default provider is keyed by the same screen code that the permission checks,
            // the query id prefix and the serial prefix use elsewhere in this class.
            objDefault.UID_CODE = "UID08029B";
        }
        /// <summary>
        /// Copies the base-class transaction, live block and logon id into each helper, because the
        /// helpers are built as field initialisers before those values exist. _DataPermission also
        /// gets its rights for MRVDTLM loaded here. Without this call the helpers hold no
        /// transaction, and every lookup through them fails.
        /// </summary>
        public void Initialize()
        {
            objDefault.ZZLiveBlock          = ZZLiveBlock;
            objDefault.Trans                = Trans;
            objDefault.ZZLOGON_ID           = ZZLOGON_ID;

            _Convert.ZZLiveBlock            = ZZLiveBlock;
            _Convert.Trans                  = Trans;

            _DataPermission.ZZLiveBlock     = ZZLiveBlock;
            _DataPermission.Trans           = Trans;
			// TABLE_NAME must be set before DataAccessRight, since the rights it loads belong to
			// the table named at that moment. AddNew repeats the same pair before it reads
			// ACCESS_AUTH.
			_DataPermission.TABLE_NAME 		= "MRVDTLM";
            _DataPermission.ZZLOGON_ID      = ZZLOGON_ID;
            _DataPermission.DataAccessRight();
			
            _DocsPermission.ZZLiveBlock     = ZZLiveBlock;
            _DocsPermission.Trans           = Trans;

            // _Setting gets only the logon id and the transaction; no live block is passed to it.
            _Setting.ZZLOGON_ID				= ZZLOGON_ID;
            _Setting.Trans					= Trans;

        }
        //===<[USER_PANEL_CONSTRUCTOR]---------------------------------------------
        //===>[USER_PANEL_VERIFY]--------------------------------------------------
        public UID08029BE Verify(UID08029BE _Entity)
        {
//HEADER
            _Entity.MR_DT            = _Entity.MR_DT.Trim();
//BCHECK
            if (Util.IsNullOrEmpty(_Entity.MR_NO            ))
            {
                // Verify first adds a DataMiss entry for each required field that is null or
                // empty: MR_NO, ITEM_NO, MR_REQ_QTY, MR_REQ_DATE and REASN_CODE. It does not stop
                // at the first gap, so a caller sees every missing field at once. MR_DT is trimmed
                // just above but is not required here, because AddNew generates it.
                _Entity.Exceptions.Add(new LogisticException("MR_NO"            , "DataMiss"                , ""));
            }
            if (Util.IsNullOrEmpty(_Entity.ITEM_NO          ))
            {
                _Entity.Exceptions.Add(new LogisticException("ITEM_NO"          , "DataMiss"                , ""));
            }
            if (Util.IsNullOrEmpty(_Entity.MR_REQ_QTY       ))
            {
                _Entity.Exceptions.Add(new LogisticException("MR_REQ_QTY"       , "DataMiss"                , ""));
            }
            if (Util.IsNullOrEmpty(_Entity.MR_REQ_DATE      ))
            {
                _Entity.Exceptions.Add(new LogisticException("MR_REQ_DATE"      , "DataMiss"                , ""));
            }
            if (Util.IsNullOrEmpty(_Entity.REASN_CODE       ))
            {
                _Entity.Exceptions.Add(new LogisticException("REASN_CODE"       , "DataMiss"                , ""));
            }
//CHECK
            if (!Util.IsNullOrEmpty(_Entity.MR_NO))
            {
                // Reference check for MR_NO against MRVHDTM. One matching row is enough, hence Top
                // = 1. A missing row and an unverified row both give DataNotFd with the entered
                // value. A verified row replaces the entered MR_NO with the stored one, so the
                // entity carries the value exactly as it is held in MRVHDTM.
                objRetrieveEntity                               = new CriteriaRetrieve(typeof(MRVHDTMEntity));
                objRetrieveEntity.Top                           = 1;
                objCondition                                    = objRetrieveEntity.NewCondition();
                objCondition.Equals("MR_NO", _Entity.MR_NO);
                //[CriteriaRetrieve Condition ... MR_NO]
                _DataPermission.TABLE_NAME = "MRVHDTM";
                // TABLE_NAME was just switched to MRVHDTM so that the permission filter applies to
                // the table being queried. Without it, the filter would use the table from
                // Initialize or from the last lookup.
                _DataPermission.AccessCondition(objCondition);
                objEntityContainer                              = Trans.RetrieveEntitys(objRetrieveEntity);

                // Count is 0 either when no such MR_NO exists or when the permission filter hides
                // it. Both cases give the same DataNotFd, so the message does not tell them apart.
                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("MR_NO", "DataNotFd", _Entity.MR_NO));
                }
                else
                {
                    MRVHDTMEntity rMRVHDTMEntity               = (MRVHDTMEntity)objEntityContainer[0];
                    // Verified on the returned entity decides whether the row counts as found. An
                    // unverified row is reported exactly like an absent one.
                    if (rMRVHDTMEntity.Verified)
                    {
                    // ... Replace ...
                        _Entity.MR_NO                           = rMRVHDTMEntity.MR_NO;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("MR_NO", "DataNotFd", _Entity.MR_NO));
                    }
                }
            }
            // WO_NO is not in the required list above, so it is only checked against WORHDTM when
            // the caller filled it in. An empty WO_NO passes Verify silently.
            if (!Util.IsNullOrEmpty(_Entity.WO_NO))
            {
                objRetrieveEntity                               = new CriteriaRetrieve(typeof(WORHDTMEntity));
                objRetrieveEntity.Top                           = 1;
                objCondition                                    = objRetrieveEntity.NewCondition();
                objCondition.Equals("WO_NO", _Entity.WO_NO);
                //[CriteriaRetrieve Condition ... WO_NO]
                _DataPermission.TABLE_NAME = "WORHDTM";
                _DataPermission.AccessCondition(objCondition);
                objEntityContainer                              = Trans.RetrieveEntitys(objRetrieveEntity);

                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("WO_NO", "DataNotFd", _Entity.WO_NO));
                }
                else
                {
                    WORHDTMEntity rWORHDTMEntity               = (WORHDTMEntity)objEntityContainer[0];
                    if (rWORHDTMEntity.Verified)
                    {
                    // ... Replace ...
                        _Entity.WO_NO                           = rWORHDTMEntity.WO_NO;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("WO_NO", "DataNotFd", _Entity.WO_NO));
                    }
                }
            }
            // ASSM_NO is checked against the ITEM_NO column of PARTBLM, the same table that
            // ITEM_NO uses. Like WO_NO, it is optional and only checked when present.
            if (!Util.IsNullOrEmpty(_Entity.ASSM_NO))
            {
                objRetrieveEntity                               = new CriteriaRetrieve(typeof(PARTBLMEntity));
                objRetrieveEntity.Top                           = 1;
                objCondition                                    = objRetrieveEntity.NewCondition();
                objCondition.Equals("ITEM_NO", _Entity.ASSM_NO);
                //[CriteriaRetrieve Condition ... ASSM_NO]
                _DataPermission.TABLE_NAME = "PARTBLM";
                _DataPermission.AccessCondition(objCondition);
                objEntityContainer                              = Trans.RetrieveEntitys(objRetrieveEntity);

                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("ASSM_NO", "DataNotFd", _Entity.ASSM_NO));
                }
                else
                {
                    PARTBLMEntity rPARTBLMEntity               = (PARTBLMEntity)objEntityContainer[0];
                    if (rPARTBLMEntity.Verified)
                    {
                    // ... Replace ...
                        _Entity.ASSM_NO                         = rPARTBLMEntity.ITEM_NO;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("ASSM_NO", "DataNotFd", _Entity.ASSM_NO));
                    }
                }
            }
            if (!Util.IsNullOrEmpty(_Entity.ASSM_NO))
            {
                objRetrieveEntity                               = new CriteriaRetrieve(typeof(PARTBLMEntity));
                objRetrieveEntity.Top                           = 1;
                objCondition                                    = objRetrieveEntity.NewCondition();
                objCondition.Equals("ITEM_NO", _Entity.ASSM_NO);
                //[CriteriaRetrieve Condition ... ASSM_NO]
                _DataPermission.TABLE_NAME = "PARTBLM";
                _DataPermission.AccessCondition(objCondition);
                objEntityContainer                              = Trans.RetrieveEntitys(objRetrieveEntity);

                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("ASSM_NO", "DataNotFd", _Entity.ASSM_NO));
                }
                else
                {
                    PARTBLMEntity rPARTBLMEntity               = (PARTBLMEntity)objEntityContainer[0];
                    if (rPARTBLMEntity.Verified)
                    {
                    // ... Replace ...
                        _Entity.ASSM_NO                         = rPARTBLMEntity.ITEM_NO;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("ASSM_NO", "DataNotFd", _Entity.ASSM_NO));
                    }
                }
            }
            // ITEM_NO is required, so when it is empty the DataMiss above already reported it and
            // this lookup is skipped. When it is present it must match a verified ITEM_NO in
            // PARTBLM.
            if (!Util.IsNullOrEmpty(_Entity.ITEM_NO))
            {
                objRetrieveEntity                               = new CriteriaRetrieve(typeof(PARTBLMEntity));
                objRetrieveEntity.Top                           = 1;
                objCondition                                    = objRetrieveEntity.NewCondition();
                objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
                //[CriteriaRetrieve Condition ... ITEM_NO]
                _DataPermission.TABLE_NAME = "PARTBLM";
                _DataPermission.AccessCondition(objCondition);
                objEntityContainer                              = Trans.RetrieveEntitys(objRetrieveEntity);

                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", _Entity.ITEM_NO));
                }
                else
                {
                    PARTBLMEntity rPARTBLMEntity               = (PARTBLMEntity)objEntityContainer[0];
                    if (rPARTBLMEntity.Verified)
                    {
                    // ... Replace ...
                        _Entity.ITEM_NO                         = rPARTBLMEntity.ITEM_NO;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", _Entity.ITEM_NO));
                    }
                }
            }
            if (!Util.IsNullOrEmpty(_Entity.ITEM_NO))
            {
                objRetrieveEntity                               = new CriteriaRetrieve(typeof(PARTBLMEntity));
                objRetrieveEntity.Top                           = 1;
                objCondition                                    = objRetrieveEntity.NewCondition();
                objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
                //[CriteriaRetrieve Condition ... ITEM_NO]
                _DataPermission.TABLE_NAME = "PARTBLM";
                _DataPermission.AccessCondition(objCondition);
                objEntityContainer                              = Trans.RetrieveEntitys(objRetrieveEntity);

                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", _Entity.ITEM_NO));
                }
                else
                {
                    PARTBLMEntity rPARTBLMEntity               = (PARTBLMEntity)objEntityContainer[0];
                    if (rPARTBLMEntity.Verified)
                    {
                    // ... Replace ...
                        _Entity.ITEM_NO                         = rPARTBLMEntity.ITEM_NO;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", _Entity.ITEM_NO));
                    }
                }
            }
            // REASN_CODE is validated against REASNTM. For example, with MR_NO empty and
            // REASN_CODE set to an unknown code, Verify returns two entries: DataMiss for MR_NO
            // and DataNotFd carrying that code for REASN_CODE.
            if (!Util.IsNullOrEmpty(_Entity.REASN_CODE))
            {
                objRetrieveEntity                               = new CriteriaRetrieve(typeof(REASNTMEntity));
                objRetrieveEntity.Top                           = 1;
                objCondition                                    = objRetrieveEntity.NewCondition();
                objCondition.Equals("REASN_CODE", _Entity.REASN_CODE);
                //[CriteriaRetrieve Condition ... REASN_CODE]
                _DataPermission.TABLE_NAME = "REASNTM";
                _DataPermission.AccessCondition(objCondition);
                objEntityContainer                              = Trans.RetrieveEntitys(objRetrieveEntity);

                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("REASN_CODE", "DataNotFd", _Entity.REASN_CODE));
                }
                else
                {
                    REASNTMEntity rREASNTMEntity               = (REASNTMEntity)objEntityContainer[0];
                    if (rREASNTMEntity.Verified)
                    {
                    // ... Replace ...
                        _Entity.REASN_CODE                      = rREASNTMEntity.REASN_CODE;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("REASN_CODE", "DataNotFd", _Entity.REASN_CODE));
                    }
                }
            }
            // The entity goes back with any exceptions appended. Earlier entries in Exceptions are
            // not cleared, so a caller that reuses an entity sees errors from before this call as
            // well.
            return _Entity;
        }

        /// <summary>
        /// Runs Verify on each entity in input order and collects the results in a new list of the
        /// same length. Each element is the same object as the input, changed in place. Passing a
        /// null list throws in the foreach.
        /// </summary>
        public List<UID08029BE> Verify(List<UID08029BE> _Entitys)
        {
            List<UID08029BE> _Entityx = new List<UID08029BE>();
            foreach (UID08029BE _Entity in _Entitys)
            {
                // Each entity is verified on its own, so one entity's errors do not stop the
                // others from being checked.
                _Entityx.Add(Verify(_Entity))                   ;
            }
            return _Entityx;
        }

//===<[USER_PANEL_VERIFY]--------------------------------------------------------
//===>[DEFAULT]-----------------------------------------------------------------

        public UID08029BE Default(UID08029BE _Entity)
        {
            // Each field is passed to getDefault together with its current value, and the field is
            // replaced by what comes back. How an existing value is treated is left to ZZDefault.
            // This step runs before the lookups below, so a defaulted MR_NO or WO_NO still drives
            // them.
            _Entity.MR_DT                = objDefault.getDefault("MR_DT"                 ,_Entity.MR_DT                );
            _Entity.SERIAL_NO            = objDefault.getDefault("SERIAL_NO"             ,_Entity.SERIAL_NO            );
            _Entity.WO_NO                = objDefault.getDefault("WO_NO"                 ,_Entity.WO_NO                );
            _Entity.ASSM_REQ_QTY         = objDefault.getDefault("ASSM_REQ_QTY"          ,_Entity.ASSM_REQ_QTY         );
            _Entity.ASSM_REQ_DATE        = objDefault.getDefault("ASSM_REQ_DATE"         ,_Entity.ASSM_REQ_DATE        );
            _Entity.ASSM_NO              = objDefault.getDefault("ASSM_NO"               ,_Entity.ASSM_NO              );
            _Entity.ASSM_NAME01          = objDefault.getDefault("ASSM_NAME01"           ,_Entity.ASSM_NAME01          );
            _Entity.ASSM_UOM             = objDefault.getDefault("ASSM_UOM"              ,_Entity.ASSM_UOM             );
            _Entity.ASSM_NAME02          = objDefault.getDefault("ASSM_NAME02"           ,_Entity.ASSM_NAME02          );
            _Entity.ITEM_NO              = objDefault.getDefault("ITEM_NO"               ,_Entity.ITEM_NO              );
            _Entity.ITEM_NAME01          = objDefault.getDefault("ITEM_NAME01"           ,_Entity.ITEM_NAME01          );
            _Entity.UOM_CODE             = objDefault.getDefault("UOM_CODE"              ,_Entity.UOM_CODE             );
            _Entity.ITEM_NAME02          = objDefault.getDefault("ITEM_NAME02"           ,_Entity.ITEM_NAME02          );
            _Entity.MR_REQ_QTY           = objDefault.getDefault("MR_REQ_QTY"            ,_Entity.MR_REQ_QTY           );
            _Entity.MR_REQ_DATE          = objDefault.getDefault("MR_REQ_DATE"           ,_Entity.MR_REQ_DATE          );
            _Entity.REASN_CODE           = objDefault.getDefault("REASN_CODE"            ,_Entity.REASN_CODE           );
            _Entity.REASN_NAME01         = objDefault.getDefault("REASN_NAME01"          ,_Entity.REASN_NAME01         );
            _Entity.MR_DT_RMKS           = objDefault.getDefault("MR_DT_RMKS"            ,_Entity.MR_DT_RMKS           );

            ZZTrace.Debug(ZFILE_NAME, "_Entity.MR_NO=" + _Entity.MR_NO);
            // The lookups form a chain whose order matters. MRVHDTM can supply WO_NO. That WO_NO
            // drives the WORHDTM lookup, which supplies ASSM_NO. That ASSM_NO drives the PARTBLM
            // lookup. For example, an entity with only MR_NO set can end up with WO_NO, ASSM_NO,
            // ASSM_REQ_DATE, ASSM_REQ_QTY and the assembly names and unit filled in.
            if (!Util.IsNullOrEmpty(_Entity.MR_NO))
            {
                objRetrieveEntity                               = new CriteriaRetrieve(typeof(MRVHDTMEntity));
                objRetrieveEntity.Top                           = 1;
                objCondition                                    = objRetrieveEntity.NewCondition();
                objCondition.Equals("MR_NO", _Entity.MR_NO);
                //[CriteriaRetrieve Condition ... MR_NO]
                _DataPermission.TABLE_NAME = "MRVHDTM";
                _DataPermission.AccessCondition(objCondition);
                objEntityContainer                              = Trans.RetrieveEntitys(objRetrieveEntity);

                ZZTrace.Debug(ZFILE_NAME, "MRVHDTM" + objEntityContainer.Count);
                // Unlike Verify, a missing or unverified parent row adds no exception here. The
                // fields are simply left as they were, because Default only fills in values.
                if (objEntityContainer.Count > 0)
                {
                    MRVHDTMEntity rMRVHDTMEntity               = (MRVHDTMEntity)objEntityContainer[0];
                    if (rMRVHDTMEntity.Verified)
                    {
                    // ... Replace ...
                        _Entity.MR_NO                           = rMRVHDTMEntity.MR_NO                            ;
                        // WO_NO is taken from the header and overwrites whatever getDefault or the
                        // caller supplied, as soon as the MR_NO header is found and verified.
                        _Entity.WO_NO                           = rMRVHDTMEntity.WO_NO                            ;
                    }
                    else
                    {
                    }
                }
                else
                {
                }
            }
            ZZTrace.Debug(ZFILE_NAME, "_Entity.WO_NO=" + _Entity.WO_NO);
            // The test runs on the WO_NO value after the header step, so it can look up a work
            // number that came from MRVHDTM rather than from the caller.
            if (!Util.IsNullOrEmpty(_Entity.WO_NO))
            {
                objRetrieveEntity                               = new CriteriaRetrieve(typeof(WORHDTMEntity));
                objRetrieveEntity.Top                           = 1;
                objCondition                                    = objRetrieveEntity.NewCondition();
                objCondition.Equals("WO_NO", _Entity.WO_NO);
                //[CriteriaRetrieve Condition ... WO_NO]
                _DataPermission.TABLE_NAME = "WORHDTM";
                _DataPermission.AccessCondition(objCondition);
                objEntityContainer                              = Trans.RetrieveEntitys(objRetrieveEntity);

                ZZTrace.Debug(ZFILE_NAME, "WORHDTM" + objEntityContainer.Count);
                if (objEntityContainer.Count > 0)
                {
                    WORHDTMEntity rWORHDTMEntity               = (WORHDTMEntity)objEntityContainer[0];
                    if (rWORHDTMEntity.Verified)
                    {
                    // ... Replace ...
                        _Entity.WO_NO                           = rWORHDTMEntity.WO_NO                            ;
                        _Entity.ASSM_REQ_DATE                   = rWORHDTMEntity.ASSM_REQ_DATE                    ;
                        _Entity.ASSM_REQ_QTY                    = rWORHDTMEntity.ASSM_REQ_QTY                     ;
                        // The work row's ITEM_NO becomes ASSM_NO. The PARTBLM step that follows
                        // then reads names and unit for that part.
                        _Entity.ASSM_NO                         = rWORHDTMEntity.ITEM_NO                          ;
                    }
                    else
                    {
                    }
                }
                else
                {
                }
            }
            ZZTrace.Debug(ZFILE_NAME, "_Entity.ASSM_NO=" + _Entity.ASSM_NO);
            // This is the last lookup in Default. ITEM_NAME01, ITEM_NAME02, UOM_CODE and
            // REASN_NAME01 are not looked up here and keep whatever getDefault returned.
            if (!Util.IsNullOrEmpty(_Entity.ASSM_NO))
            {
                objRetrieveEntity                               = new CriteriaRetrieve(typeof(PARTBLMEntity));
                objRetrieveEntity.Top                           = 1;
                objCondition                                    = objRetrieveEntity.NewCondition();
                objCondition.Equals("ITEM_NO", _Entity.ASSM_NO);
                //[CriteriaRetrieve Condition ... ASSM_NO]
                _DataPermission.TABLE_NAME = "PARTBLM";
                _DataPermission.AccessCondition(objCondition);
                objEntityContainer                              = Trans.RetrieveEntitys(objRetrieveEntity);

                ZZTrace.Debug(ZFILE_NAME, "PARTBLM" + objEntityContainer.Count);
                if (objEntityContainer.Count > 0)
                {
                    PARTBLMEntity rPARTBLMEntity               = (PARTBLMEntity)objEntityContainer[0];
                    if (rPARTBLMEntity.Verified)
                    {
                    // ... Replace ...
                        _Entity.ASSM_NO                         = rPARTBLMEntity.ITEM_NO                          ;
                        _Entity.ASSM_NAME01                     = rPARTBLMEntity.ITEM_NAME01                      ;
                        _Entity.ASSM_NAME02                     = rPARTBLMEntity.ITEM_NAME02                      ;
                        _Entity.ASSM_UOM                        = rPARTBLMEntity.UOM_CODE                         ;
                    }
                    else
                    {
                    }
                }
                else
                {
                }
            }
            return _Entity;
        }

        /// <summary>
        /// Applies Default to each entity in order and returns a new list of the same objects. Like
        /// the Verify overload, it throws on a null list.
        /// </summary>
        public List<UID08029BE> Default(List<UID08029BE> _Entitys)
        {
            List<UID08029BE> _Entityx = new List<UID08029BE>();
            foreach (UID08029BE _Entity in _Entitys)
            {
                _Entityx.Add(Default(_Entity))                  ;
            }
            return _Entityx;
        }


//===<[DEFAULT]------------------------------------------------------------------
//===>[QUERY]-------------------------------------------------------------------
        #region public UID08029BE Search(XEventArgs objEventArgs, UID08029BE _Entity)
        public UID08029BE Search(XEventArgs objEventArgs, UID08029BE _Entity)
        {
            // Search needs the ACCESS right. Without it the entity comes back with NotAccessRight
            // and its Wxf left untouched, and no query is run.
            if (!_DocsPermission.AccessRight("UID08029B", ZZLOGON_ID, "ACCESS"))
            {
                _Entity.Exceptions.Add(new LogisticException("UID08029B", "NotAccessRight", ""));
                return _Entity;
            }

            // Loads the statement registered as QID08029B for this screen. The query and its
            // column mappings come from ZZSQLStatement, not from this class.
            ZZSQLStatement osqls = new ZZSQLStatement();
            osqls.Trans = Trans;
            osqls.UID_CODE = "UID08029B";
            osqls.ZZLiveBlock = ZZLiveBlock;
            // The statement is limited to Top + 1 rows, while the reader below is set to Top. For
            // example, Top = 50 gives Restrict = 51 and xRows.Top = 50.
            osqls.Restrict = objEventArgs.Top + 1;
            osqls.Process("QID08029B");
            ZZQLite osql = osqls.oZZQLite;
            // Up to three filter pairs come from the event data: T1 with V1, T2 with V2 and T3
            // with V3. They must be added before Make, because Make produces the SQLStatement text
            // that the reader runs.
            osql.AddXWhereClause("", objEventArgs.Data["T1"], objEventArgs.Data["V1"]);
            osql.AddXWhereClause("", objEventArgs.Data["T2"], objEventArgs.Data["V2"]);
            osql.AddXWhereClause("", objEventArgs.Data["T3"], objEventArgs.Data["V3"]);
            // After Make, SQLStatement and AttributeMappings are ready. The reader uses the text,
            // and the grid declaration and row loop use the mappings.
            osql.Make();
            QueryRows xRows = new QueryRows(Trans);
            xRows.CommandText = osql.SQLStatement;
            xRows.Top = objEventArgs.Top;
            xRows.Open();
            // Wxf is the result grid. Its columns are declared from the same AttributeMappings, in
            // the same order, between XDeclareStart and XDeclareFinal, and this must finish before
            // any row is added.
            Wxf oWxf = new Wxf();
            oWxf.XDeclareStart();
            foreach (AttributeMapping attributeMapping in osql.AttributeMappings)
            {
                oWxf.XDeclare(attributeMapping);
            }
            oWxf.XDeclareFinal();
            // oPK_DATA holds one row's key string. It is reset at the start of each row, so keys
            // never carry over from one row to the next.
            String oPK_DATA = "";
            ZZCOLUMN oZZCOLUMN = new ZZCOLUMN();
            oZZCOLUMN.Trans = Trans;
            // The for header does the per-row commit. After each body it stores the row's key in
            // PK_DATA, calls Update and moves the reader on. The body only opens a new grid row
            // with AddNew and fills it. An empty result skips the body entirely, so the grid keeps
            // its columns and has no rows.
            for (; !xRows.EOF; oWxf.PK_DATA = oPK_DATA, oWxf.Update(), xRows.MoveNext())
            {
                oPK_DATA = "";
                oWxf.AddNew();
                int i = 0;
                foreach (AttributeMapping attributeMapping in osql.AttributeMappings)
                {
                    // Columns are read by position. Mapping index i must match result column i,
                    // which holds because both come from the same statement.
                    Object col = xRows[i];
                    oWxf[attributeMapping.Name] = col;
                    // Loads column metadata for the mapped table and column. The PK_COLUMN_BIT it
                    // sets decides whether the value takes part in the row key.
                    oZZCOLUMN.getDefault(attributeMapping.TableName, attributeMapping.ColumnName);
                    if (oZZCOLUMN.PK_COLUMN_BIT)
                    {
                        if (oPK_DATA != "")
                        {
                            oPK_DATA += "|";
                        }
                        // Each primary-key column adds Base64("COLUMN=value"), and the parts are
                        // joined with "|". For example, key columns A = 1 and B = x give
                        // Base64("A=1") + "|" + Base64("B=x"). Base64 output never contains "|",
                        // so splitting on it recovers each part.
                        oPK_DATA += ZZGeneral.Base64Encoder(attributeMapping.ColumnName + "=" + col);
                    }
                    i++;
                }
            }
            xRows.Close();
            // The filled grid is the only result of Search; no entity fields other than Wxf are
            // changed on success.
            _Entity.Wxf = oWxf;
            return _Entity;
        }
        #endregion
//===<[QUERY]--------------------------------------------------------------------
//===>[RETRIEVES]---------------------------------------------------------------

        public UID08029BE Retrieves(XEventArgs objEventArgs, UID08029BE _Entity)
        {
            // Retrieves needs the ACCESS right, the same as Search. It loads at most one MRVDTLM
            // row into the entity's fields, chosen by the navigation code in UDEF_CODE.
            if (!_DocsPermission.AccessRight("UID08029B", ZZLOGON_ID, "ACCESS"))
            {
                _Entity.Exceptions.Add(new LogisticException("UID08029B", "NotAccessRight", ""));
                return _Entity;
            }

            List<UID08029BE> _Entityx = new List<UID08029BE> { };

            // Top comes from the caller, but only the first row of the result is used below. The
            // sort order and condition set per mode decide which row that is.
            objRetrieveEntity                                   = new CriteriaRetrieve(typeof(MRVDTLMEntity));
            objRetrieveEntity.Top                               = objEventArgs.Top;
            objCondition                                        = objRetrieveEntity.NewCondition();
            // The flag decides whether "first" means the lowest or the highest MR_DT. Every mode
            // below reads it, so a change to the setting reverses all navigation consistently.
            bool                zOrderByAsc                     = _Setting.getBoolean("ZZOrderByAsc", "YES");
            switch (objEventArgs.UDEF_CODE)
            {
                // FIRST only sorts; no condition is added apart from the permission and MR_NO
                // filters below. The row that comes first in the configured direction is the one
                // returned.
                case "FIRST":
                    objRetrieveEntity.OrderBy("MR_DT", zOrderByAsc);
                    break;
                // LAST reverses the configured sort, so the first row returned is the last one in
                // normal order.
                case "LAST":
                    objRetrieveEntity.OrderBy("MR_DT", !zOrderByAsc);
                    break;
                // NEXT asks for rows strictly beyond the current key, sorted in the configured
                // direction, so the nearest following row comes first. For example, with ascending
                // order and MR_DT "B", it matches MR_DT > "B" sorted ascending; with descending
                // order, it matches MR_DT < "B" sorted descending.
                case "NEXT":
                    // A non-empty P_DATA takes the place of MR_DT as the starting key. Only an
                    // exact empty string selects MR_DT.
                    if (_Entity.P_DATA == "")
                    {
                        if (zOrderByAsc)
                        {
                            objCondition.GreaterThan("MR_DT", _Entity.MR_DT);
                        }
                        else
                        {
                            objCondition.LessThan("MR_DT", _Entity.MR_DT);
                        }
                    }
                    else
                    {
                        if (zOrderByAsc)
                        {
                            objCondition.GreaterThan("MR_DT", _Entity.P_DATA);
                        }
                        else
                        {
                            objCondition.LessThan("MR_DT", _Entity.P_DATA);
                        }
                    }
                    objRetrieveEntity.OrderBy("MR_DT", zOrderByAsc);
                    break;
                // PREV flips both the comparison and the sort. The nearest earlier row then comes
                // first. For example, with ascending order and MR_DT "B", rows below "B" are
                // sorted descending, so the row just before "B" is returned.
                case "PREV":
                    if (zOrderByAsc)
                    {
                        objCondition.LessThan("MR_DT", _Entity.MR_DT);
                        objRetrieveEntity.OrderBy("MR_DT", !zOrderByAsc);
                    }
                    else
                    {
                        objCondition.GreaterThan("MR_DT", _Entity.MR_DT);
                        objRetrieveEntity.OrderBy("MR_DT", !zOrderByAsc);
                    }
                    break;
                // CANCEL adds no condition and sorts in the configured direction, the same as
                // FIRST. The difference is how an empty result is handled below.
                case "CANCEL":
                    objRetrieveEntity.OrderBy("MR_DT", zOrderByAsc);
                    break;
                // LOOKUP adds a condition built by Expression for each listed column, all compared
                // against the same LOOKUP_DATA.
                case "LOOKUP":
                    ZZTrace.Debug(ZFILE_NAME, "...LOOKUP_COLUMN_NAME...[" + objEventArgs.Data["LOOKUP_COLUMN_NAME"]);
                    ZZTrace.Debug(ZFILE_NAME, "...LOOKUP_DATA...[" + objEventArgs.Data["LOOKUP_DATA"]);
                    String              LOOKUP_COLUMN_NAME          = objEventArgs.Data["LOOKUP_COLUMN_NAME"];
                    String              LOOKUP_DATA                 = objEventArgs.Data["LOOKUP_DATA"];
                    // The ";" appended before Split always yields a trailing empty element. For
                    // example, "MR_NO;ITEM_NO" becomes "MR_NO;ITEM_NO;", which splits into
                    // "MR_NO", "ITEM_NO" and "", so the loop runs three times.
                    LOOKUP_COLUMN_NAME = LOOKUP_COLUMN_NAME + ";";
                    String[] clnms  = LOOKUP_COLUMN_NAME.Split(';');

                    for (int idx = 0; idx < clnms.Length; idx++)
                    {
                        String     clnm     = clnms[idx];
                        // When the event data holds more than one entry, each column's expression
                        // goes into its own nested condition from objCondition.NewCondition.
                        // Otherwise it is added straight to objCondition. How the nested
                        // conditions combine is decided by Condition.
                        if (objEventArgs.Data.Count > 1)
                        {
                            Condition   condition = objCondition.NewCondition();

                            condition.Expression(clnm, LOOKUP_DATA);
                        }
                        else
                        {
                            objCondition.Expression(clnm, LOOKUP_DATA);
                        }
                    }
                    objRetrieveEntity.OrderBy("MR_DT", zOrderByAsc);
                    break;
                // ACTIVETAB and the default case match MR_DT exactly when one is given. With an
                // empty MR_DT they fall back to a plain sorted fetch.
                case "ACTIVETAB":
                    if (_Entity.MR_DT != "")
                    {
                        objCondition.Equals("MR_DT", _Entity.MR_DT);
                    }
                    objRetrieveEntity.OrderBy("MR_DT", zOrderByAsc);
                    break;
                default:
                    if (_Entity.MR_DT != "")
                    {
                        objCondition.Equals("MR_DT", _Entity.MR_DT);
                    }
                    objRetrieveEntity.OrderBy("MR_DT", zOrderByAsc);
                    break;
            }
            // The permission filter goes into the same condition after the mode conditions. No
            // query has run yet, so every mode is restricted the same way.
            _DataPermission.AccessCondition(objCondition);
            
            // A non-empty MR_NO further narrows every mode to rows of that MR_NO. Paging with NEXT
            // and PREV therefore stays within one MR_NO.
            if (!Util.IsNullOrEmpty(_Entity.MR_NO))
            {
                objCondition.Equals("MR_NO", _Entity.MR_NO);
            }
            //[Retrieve Condition ... MR_NO]
            List<MRVDTLMEntity> _MRVDTLMEntitys             = Trans.RetrieveEntitys<MRVDTLMEntity>(objRetrieveEntity);
            ZZTrace.Debug(ZFILE_NAME, "...123456...[" + _MRVDTLMEntitys.Count);
            // An empty result has a different meaning in each mode. NEXT reports DataEOF, PREV
            // reports DataBOF, and FIRST or LAST report DataBlank. Each of these returns before
            // any field is changed.
            if (_MRVDTLMEntitys.Count == 0 && objEventArgs.UDEF_CODE == "NEXT")
            {
                _Entity.Exceptions.Add(new LogisticException("MR_DT", "DataEOF", "DataEOF"));
                return _Entity;
            }
            else if (_MRVDTLMEntitys.Count == 0 && objEventArgs.UDEF_CODE == "PREV")
            {
                _Entity.Exceptions.Add(new LogisticException("MR_DT", "DataBOF", "DataBOF"));
                return _Entity;
            }
            else if (_MRVDTLMEntitys.Count == 0 && (objEventArgs.UDEF_CODE == "FIRST" || objEventArgs.UDEF_CODE == "LAST"))
            {
                _Entity.Exceptions.Add(new LogisticException("MR_DT", "DataBlank", "DataBlank"));
                return _Entity;
            }
            // An empty LOOKUP or ACTIVETAB result adds no exception and leaves the entity and its
            // DATA_STATUS_CODE untouched.
            if (_MRVDTLMEntitys.Count == 0 && objEventArgs.UDEF_CODE == "LOOKUP")
            {
            }
            else
            if (_MRVDTLMEntitys.Count == 0 && objEventArgs.UDEF_CODE == "ACTIVETAB")
            {
            }
            else if (_MRVDTLMEntitys.Count == 0)
            {
                // An empty CANCEL result still marks the entity Verified, with its fields
                // unchanged. An empty result in any other mode not handled above changes nothing.
                if (objEventArgs.UDEF_CODE == "CANCEL")
                {
                    _Entity.DATA_STATUS_CODE                = "Verified";
                }
            }
            else
            {
                // Only the first row is copied. The sort set per mode makes it the target row: the
                // nearest neighbour for NEXT and PREV, and the extreme row for FIRST and LAST.
                MRVDTLMEntity oMRVDTLMEntity               = _MRVDTLMEntitys[0];
                ZZTrace.IXLELIN_DEBUG_LOG                      = true;

                // ... Replace ...
                _Entity.MR_NO                               = oMRVDTLMEntity.MR_NO                            ;
                _Entity.MR_DT                               = oMRVDTLMEntity.MR_DT                            ;
                _Entity.SERIAL_NO                           = oMRVDTLMEntity.SERIAL_NO                        ;
                _Entity.WO_NO                               = oMRVDTLMEntity.WO_NO                            ;
                _Entity.ITEM_NO                             = oMRVDTLMEntity.ITEM_NO                          ;
                _Entity.MR_REQ_QTY                          = oMRVDTLMEntity.MR_REQ_QTY                       ;
                _Entity.MR_REQ_DATE                         = oMRVDTLMEntity.MR_REQ_DATE                      ;
                _Entity.REASN_CODE                          = oMRVDTLMEntity.REASN_CODE                       ;
                _Entity.MR_DT_RMKS                          = oMRVDTLMEntity.MR_DT_RMKS                       ;
                // Audit timestamps are turned into strings, and the user and security codes are
                // copied as stored, so the screen shows the row's creation and change data.
                _Entity.UZADD_DATE                          = _Convert.ToDateTimeString(oMRVDTLMEntity.ZADD_DATE);
                _Entity.UZADD_USER                          = oMRVDTLMEntity.ZADD_USER;
                _Entity.UZCHG_DATE                          = _Convert.ToDateTimeString(oMRVDTLMEntity.ZCHG_DATE);
                _Entity.UZCHG_USER                          = oMRVDTLMEntity.ZCHG_USER;
                _Entity.USECURITY_CODE1                     = oMRVDTLMEntity.ZSECURITY_CODE1;
                _Entity.USECURITY_CODE2                     = oMRVDTLMEntity.ZSECURITY_CODE2;
                _Entity.USECURITY_CODE3                     = oMRVDTLMEntity.ZSECURITY_CODE3;
                _Entity.USECURITY_CODE4                     = oMRVDTLMEntity.ZSECURITY_CODE4;
                _Entity.USECURITY_CODE5                     = oMRVDTLMEntity.ZSECURITY_CODE5;
                _Entity.USECURITY_CODE6                     = oMRVDTLMEntity.ZSECURITY_CODE6;
//===>[RPARENT]--------------------------------------------------
                ZZTrace.Debug(ZFILE_NAME, "_Entity.MR_NO=" + _Entity.MR_NO);
                // The parent lookups here follow the same chain as in Default: MRVHDTM, then
                // WORHDTM, then PARTBLM for ASSM_NO. After that come PARTBLM for ITEM_NO and
                // REASNTM for REASN_CODE. A missing or unverified parent leaves the fields as
                // copied from the row, without any exception.
                if (!Util.IsNullOrEmpty(_Entity.MR_NO))
                {
                    objRetrieveEntity                               = new CriteriaRetrieve(typeof(MRVHDTMEntity));
                    objRetrieveEntity.Top                           = 1;
                    objCondition                                    = objRetrieveEntity.NewCondition();
                    objCondition.Equals("MR_NO", _Entity.MR_NO);
                    //[CriteriaRetrieve Condition ... MR_NO]
                    _DataPermission.TABLE_NAME = "MRVHDTM";
                    _DataPermission.AccessCondition(objCondition);
                    objEntityContainer                              = Trans.RetrieveEntitys(objRetrieveEntity);

                    ZZTrace.Debug(ZFILE_NAME, "MRVHDTM" + objEntityContainer.Count);
                    if (objEntityContainer.Count > 0)
                    {
                        MRVHDTMEntity rMRVHDTMEntity               = (MRVHDTMEntity)objEntityContainer[0];
                        if (rMRVHDTMEntity.Verified)
                        {
                        // ... Replace ...
						    _Entity.MR_NO                           = rMRVHDTMEntity.MR_NO                            ;
						    _Entity.WO_NO                           = rMRVHDTMEntity.WO_NO                            ;
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                    }
                }
                ZZTrace.Debug(ZFILE_NAME, "_Entity.WO_NO=" + _Entity.WO_NO);
                // This test reads WO_NO after the header step, so the header's WO_NO can replace
                // the one stored on the detail row before the work lookup runs.
                if (!Util.IsNullOrEmpty(_Entity.WO_NO))
                {
                    objRetrieveEntity                               = new CriteriaRetrieve(typeof(WORHDTMEntity));
                    objRetrieveEntity.Top                           = 1;
                    objCondition                                    = objRetrieveEntity.NewCondition();
                    objCondition.Equals("WO_NO", _Entity.WO_NO);
                    //[CriteriaRetrieve Condition ... WO_NO]
                    _DataPermission.TABLE_NAME = "WORHDTM";
                    _DataPermission.AccessCondition(objCondition);
                    objEntityContainer                              = Trans.RetrieveEntitys(objRetrieveEntity);

                    ZZTrace.Debug(ZFILE_NAME, "WORHDTM" + objEntityContainer.Count);
                    if (objEntityContainer.Count > 0)
                    {
                        WORHDTMEntity rWORHDTMEntity               = (WORHDTMEntity)objEntityContainer[0];
                        if (rWORHDTMEntity.Verified)
                        {
                        // ... Replace ...
						    _Entity.WO_NO                           = rWORHDTMEntity.WO_NO                            ;
						    _Entity.ASSM_REQ_DATE                   = rWORHDTMEntity.ASSM_REQ_DATE                    ;
						    _Entity.ASSM_REQ_QTY                    = rWORHDTMEntity.ASSM_REQ_QTY                     ;
						    _Entity.ASSM_NO                         = rWORHDTMEntity.ITEM_NO                          ;
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                    }
                }
                ZZTrace.Debug(ZFILE_NAME, "_Entity.ASSM_NO=" + _Entity.ASSM_NO);
                if (!Util.IsNullOrEmpty(_Entity.ASSM_NO))
                {
                    objRetrieveEntity                               = new CriteriaRetrieve(typeof(PARTBLMEntity));
                    objRetrieveEntity.Top                           = 1;
                    objCondition                                    = objRetrieveEntity.NewCondition();
                    objCondition.Equals("ITEM_NO", _Entity.ASSM_NO);
                    //[CriteriaRetrieve Condition ... ASSM_NO]
                    _DataPermission.TABLE_NAME = "PARTBLM";
                    _DataPermission.AccessCondition(objCondition);
                    objEntityContainer                              = Trans.RetrieveEntitys(objRetrieveEntity);

                    ZZTrace.Debug(ZFILE_NAME, "PARTBLM" + objEntityContainer.Count);
                    if (objEntityContainer.Count > 0)
                    {
                        PARTBLMEntity rPARTBLMEntity               = (PARTBLMEntity)objEntityContainer[0];
                        if (rPARTBLMEntity.Verified)
                        {
                        // ... Replace ...
						    _Entity.ASSM_NO                         = rPARTBLMEntity.ITEM_NO                          ;
						    _Entity.ASSM_NAME01                     = rPARTBLMEntity.ITEM_NAME01                      ;
						    _Entity.ASSM_NAME02                     = rPARTBLMEntity.ITEM_NAME02                      ;
						    _Entity.ASSM_UOM                        = rPARTBLMEntity.UOM_CODE                         ;
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                    }
                }
                ZZTrace.Debug(ZFILE_NAME, "_Entity.ITEM_NO=" + _Entity.ITEM_NO);
                // Unlike Default, Retrieves also fills ITEM_NAME01, ITEM_NAME02 and UOM_CODE from
                // the part master for the row's ITEM_NO.
                if (!Util.IsNullOrEmpty(_Entity.ITEM_NO))
                {
                    objRetrieveEntity                               = new CriteriaRetrieve(typeof(PARTBLMEntity));
                    objRetrieveEntity.Top                           = 1;
                    objCondition                                    = objRetrieveEntity.NewCondition();
                    objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
                    //[CriteriaRetrieve Condition ... ITEM_NO]
                    _DataPermission.TABLE_NAME = "PARTBLM";
                    _DataPermission.AccessCondition(objCondition);
                    objEntityContainer                              = Trans.RetrieveEntitys(objRetrieveEntity);

                    ZZTrace.Debug(ZFILE_NAME, "PARTBLM" + objEntityContainer.Count);
                    if (objEntityContainer.Count > 0)
                    {
                        PARTBLMEntity rPARTBLMEntity               = (PARTBLMEntity)objEntityContainer[0];
                        if (rPARTBLMEntity.Verified)
                        {
                        // ... Replace ...
						    _Entity.ITEM_NO                         = rPARTBLMEntity.ITEM_NO                          ;
						    _Entity.ITEM_NAME01                     = rPARTBLMEntity.ITEM_NAME01                      ;
						    _Entity.ITEM_NAME02                     = rPARTBLMEntity.ITEM_NAME02                      ;
						    _Entity.UOM_CODE                        = rPARTBLMEntity.UOM_CODE                         ;
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                    }
                }
                ZZTrace.Debug(ZFILE_NAME, "_Entity.REASN_CODE=" + _Entity.REASN_CODE);
                // Fills REASN_NAME01 for the row's reason code. The entity is then marked Verified
                // just after this block.
                if (!Util.IsNullOrEmpty(_Entity.REASN_CODE))
                {
                    objRetrieveEntity                               = new CriteriaRetrieve(typeof(REASNTMEntity));
                    objRetrieveEntity.Top                           = 1;
                    objCondition                                    = objRetrieveEntity.NewCondition();
                    objCondition.Equals("REASN_CODE", _Entity.REASN_CODE);
                    //[CriteriaRetrieve Condition ... REASN_CODE]
                    _DataPermission.TABLE_NAME = "REASNTM";
                    _DataPermission.AccessCondition(objCondition);
                    objEntityContainer                              = Trans.RetrieveEntitys(objRetrieveEntity);

                    ZZTrace.Debug(ZFILE_NAME, "REASNTM" + objEntityContainer.Count);
                    if (objEntityContainer.Count > 0)
                    {
                        REASNTMEntity rREASNTMEntity               = (REASNTMEntity)objEntityContainer[0];
                        if (rREASNTMEntity.Verified)
                        {
                        // ... Replace ...
						    _Entity.REASN_CODE                      = rREASNTMEntity.REASN_CODE                       ;
						    _Entity.REASN_NAME01                    = rREASNTMEntity.REASN_NAME01                     ;
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                    }
                }
//===<[RPARENT]--------------------------------------------------
                _Entity.DATA_STATUS_CODE                    = "Verified";
            }

            // A successful load returns with DATA_STATUS_CODE set to Verified. Early returns for
            // missing rights or an empty NEXT, PREV, FIRST or LAST result leave it as it was.
            return _Entity;
        }
//===<[RETRIEVES]----------------------------------------------------------------
//===>[AddNew]------------------------------------------------------------------
        public UID08029BE AddNew(UID08029BE _Entity)
        {
            // AddNew needs the ADDNEW right. Without it, nothing is checked, generated or written.
            if (!_DocsPermission.AccessRight("UID08029B", ZZLOGON_ID, "ADDNEW"))
            {
                _Entity.Exceptions.Add(new LogisticException("UID08029B", "NotAddnewRight", ""));
                return _Entity;
            }

            // Marks the activity on the entity before validation.
            _Entity.ATVT_CODE           = "ADDNEW";
//===>[VERIFY]------------------------------------------------
            _Entity = Verify(_Entity);
            // Any exception from Verify stops the insert here, before a serial is generated or a
            // row is read or written. For example, a missing REASN_CODE returns at once with
            // DataMiss.
            if (_Entity.Exceptions.Count > 0)
            {
                return _Entity;
            }
//===<[VERIFY]------------------------------------------------

            MRVDTLMEntity       oMRVDTLMEntity          = new MRVDTLMEntity();

            // The key generator is linked to the MR_NO column and value and given the screen code
            // as prefix. getSerial on MRVDTLM then yields both LAST_NO and DT_NO.
            ZZHDKeyLib          HDKeyLib                = new ZZHDKeyLib();
            HDKeyLib.Trans                              = Trans;
            HDKeyLib.LNK_COLUMN("MR_NO"                 , _Entity.MR_NO);
            HDKeyLib.LNK_COLUMN_VALUE                   = _Entity.MR_NO;
            HDKeyLib.PREFIX_CODE                        = "UID08029B";
            // DT_NO becomes the new MR_DT, overwriting any MR_DT the caller sent, and LAST_NO
            // becomes SERIAL_NO further down. The caller therefore learns the generated key only
            // from the returned entity.
            HDKeyLib.getSerial("MRVDTLM");
            int                 iLAST_NO                = HDKeyLib.LAST_NO;
            _Entity.MR_DT                               = HDKeyLib.DT_NO;
            // The new entity carries only its key here, so RetrieveEntity works as an existence
            // check on that MR_DT.
            oMRVDTLMEntity.MR_DT           = _Entity.MR_DT           ;
            Trans.RetrieveEntity(oMRVDTLMEntity);
            // A verified result means a row with the generated MR_DT already exists. The method
            // reports DataExist with that key and returns without saving.
            if (oMRVDTLMEntity.Verified)
            {
                _Entity.Exceptions.Add(new LogisticException("MR_DT", "DataExist", _Entity.MR_DT));
                return _Entity;
            }
//===>[EXCHANGE_BEGIN]----------------------------------------
            oMRVDTLMEntity.ZADD_DATE       = DateTime.Now            ;
            oMRVDTLMEntity.ZADD_USER       = ZZLOGON_ID              ;
            // TABLE_NAME is set back to MRVDTLM and rights are reloaded, because the Verify
            // lookups switched the shared helper to other tables. The security codes stamped on
            // the new row must come from the MRVDTLM rights.
            _DataPermission.TABLE_NAME = "MRVDTLM";
            _DataPermission.DataAccessRight();
            oMRVDTLMEntity.ZSECURITY_CODE1 = _DataPermission.ACCESS_AUTH.getValue  ("SECURITY_CODE1");
            oMRVDTLMEntity.ZSECURITY_CODE2 = _DataPermission.ACCESS_AUTH.getValue  ("SECURITY_CODE2");
            oMRVDTLMEntity.ZSECURITY_CODE3 = _DataPermission.ACCESS_AUTH.getValue  ("SECURITY_CODE3");
            oMRVDTLMEntity.ZSECURITY_CODE4 = _DataPermission.ACCESS_AUTH.getValue  ("SECURITY_CODE4");
            oMRVDTLMEntity.ZSECURITY_CODE5 = _DataPermission.ACCESS_AUTH.getValue  ("SECURITY_CODE5");
            oMRVDTLMEntity.ZSECURITY_CODE6 = _DataPermission.ACCESS_AUTH.getValue  ("SECURITY_CODE6");
            // SECURITY_RIGHT is read as an integer and stored on the row but not copied back to
            // the entity. Only the six codes are returned.
            oMRVDTLMEntity.ZSECURITY_RIGHT = _DataPermission.ACCESS_AUTH.getInteger("SECURITY_RIGHT");
            _Entity.UZADD_DATE                          = _Convert.ToDateTimeString     (oMRVDTLMEntity.ZADD_DATE);
            _Entity.UZADD_USER                          = oMRVDTLMEntity.ZADD_USER;
            // The change audit fields are copied from the new row, so the entity shows whatever
            // ZCHG values a freshly built MRVDTLMEntity holds.
            _Entity.UZCHG_DATE                          = _Convert.ToDateTimeString     (oMRVDTLMEntity.ZCHG_DATE);
            _Entity.UZCHG_USER                          = oMRVDTLMEntity.ZCHG_USER;
            _Entity.USECURITY_CODE1                     = oMRVDTLMEntity.ZSECURITY_CODE1;
            _Entity.USECURITY_CODE2                     = oMRVDTLMEntity.ZSECURITY_CODE2;
            _Entity.USECURITY_CODE3                     = oMRVDTLMEntity.ZSECURITY_CODE3;
            _Entity.USECURITY_CODE4                     = oMRVDTLMEntity.ZSECURITY_CODE4;
            _Entity.USECURITY_CODE5                     = oMRVDTLMEntity.ZSECURITY_CODE5;
            _Entity.USECURITY_CODE6                     = oMRVDTLMEntity.ZSECURITY_CODE6;
//===<[EXCHANGE_BEGIN]----------------------------------------
            // ... Replace ...
            oMRVDTLMEntity.MR_NO           = _Entity.MR_NO           ;
            oMRVDTLMEntity.MR_DT           = _Entity.MR_DT           ;
            oMRVDTLMEntity.WO_NO           = _Entity.WO_NO           ;
            oMRVDTLMEntity.ITEM_NO         = _Entity.ITEM_NO         ;
            oMRVDTLMEntity.MR_REQ_QTY      = _Entity.MR_REQ_QTY      ;
            oMRVDTLMEntity.MR_REQ_DATE     = _Entity.MR_REQ_DATE     ;
            oMRVDTLMEntity.REASN_CODE      = _Entity.REASN_CODE      ;
            oMRVDTLMEntity.MR_DT_RMKS      = _Entity.MR_DT_RMKS      ;
            // The generated serial is written both to the row and to the entity, so the caller
            // sees the number that was saved.
            oMRVDTLMEntity.SERIAL_NO       = iLAST_NO                ;
            _Entity.SERIAL_NO              = iLAST_NO                ;
            // The row is saved before the parent lookups. Those lookups only fill display fields
            // on the entity, such as names and units, and never touch the saved row.
            Trans.SaveChanges(oMRVDTLMEntity);
//===>[RPARENT]--------------------------------------------------
            ZZTrace.Debug(ZFILE_NAME, "_Entity.MR_NO=" + _Entity.MR_NO);
            // Same parent chain as Retrieves, from MR_NO to WO_NO to ASSM_NO, then ITEM_NO and
            // REASN_CODE. It fills the names the screen shows after an insert. Missing parents add
            // no exception because the row is already saved.
            if (!Util.IsNullOrEmpty(_Entity.MR_NO))
            {
                objRetrieveEntity                               = new CriteriaRetrieve(typeof(MRVHDTMEntity));
                objRetrieveEntity.Top                           = 1;
                objCondition                                    = objRetrieveEntity.NewCondition();
                objCondition.Equals("MR_NO", _Entity.MR_NO);
                //[CriteriaRetrieve Condition ... MR_NO]
                _DataPermission.TABLE_NAME = "MRVHDTM";
                _DataPermission.AccessCondition(objCondition);
                objEntityContainer                              = Trans.RetrieveEntitys(objRetrieveEntity);

                ZZTrace.Debug(ZFILE_NAME, "MRVHDTM" + objEntityContainer.Count);
                if (objEntityContainer.Count > 0)
                {
                    MRVHDTMEntity rMRVHDTMEntity               = (MRVHDTMEntity)objEntityContainer[0];
                    if (rMRVHDTMEntity.Verified)
                    {
                    // ... Replace ...
                        _Entity.MR_NO                           = rMRVHDTMEntity.MR_NO                            ;
                        _Entity.WO_NO                           = rMRVHDTMEntity.WO_NO                            ;
                    }
                    else
                    {
                    }
                }
                else
                {
                }
            }
            ZZTrace.Debug(ZFILE_NAME, "_Entity.WO_NO=" + _Entity.WO_NO);
            if (!Util.IsNullOrEmpty(_Entity.WO_NO))
            {
                objRetrieveEntity                               = new CriteriaRetrieve(typeof(WORHDTMEntity));
                objRetrieveEntity.Top                           = 1;
                objCondition                                    = objRetrieveEntity.NewCondition();
                objCondition.Equals("WO_NO", _Entity.WO_NO);
                //[CriteriaRetrieve Condition ... WO_NO]
                _DataPermission.TABLE_NAME = "WORHDTM";
                _DataPermission.AccessCondition(objCondition);
                objEntityContainer                              = Trans.RetrieveEntitys(objRetrieveEntity);

                ZZTrace.Debug(ZFILE_NAME, "WORHDTM" + objEntityContainer.Count);
                if (objEntityContainer.Count > 0)
                {
                    WORHDTMEntity rWORHDTMEntity               = (WORHDTMEntity)objEntityContainer[0];
                    if (rWORHDTMEntity.Verified)
                    {
                    // ... Replace ...
                        _Entity.WO_NO                           = rWORHDTMEntity.WO_NO                            ;
                        _Entity.ASSM_REQ_DATE                   = rWORHDTMEntity.ASSM_REQ_DATE                    ;
                        _Entity.ASSM_REQ_QTY                    = rWORHDTMEntity.ASSM_REQ_QTY                     ;
                        _Entity.ASSM_NO                         = rWORHDTMEntity.ITEM_NO                          ;
                    }
                    else
                    {
                    }
                }
                else
                {
                }
            }
            ZZTrace.Debug(ZFILE_NAME, "_Entity.ASSM_NO=" + _Entity.ASSM_NO);
            if (!Util.IsNullOrEmpty(_Entity.ASSM_NO))
            {
                objRetrieveEntity                               = new CriteriaRetrieve(typeof(PARTBLMEntity));
                objRetrieveEntity.Top                           = 1;
                objCondition                                    = objRetrieveEntity.NewCondition();
                objCondition.Equals("ITEM_NO", _Entity.ASSM_NO);
                //[CriteriaRetrieve Condition ... ASSM_NO]
                _DataPermission.TABLE_NAME = "PARTBLM";
                _DataPermission.AccessCondition(objCondition);
                objEntityContainer                              = Trans.RetrieveEntitys(objRetrieveEntity);

                ZZTrace.Debug(ZFILE_NAME, "PARTBLM" + objEntityContainer.Count);
                if (objEntityContainer.Count > 0)
                {
                    PARTBLMEntity rPARTBLMEntity               = (PARTBLMEntity)objEntityContainer[0];
                    if (rPARTBLMEntity.Verified)
                    {
                    // ... Replace ...
                        _Entity.ASSM_NO                         = rPARTBLMEntity.ITEM_NO                          ;
                        _Entity.ASSM_NAME01                     = rPARTBLMEntity.ITEM_NAME01                      ;
                        _Entity.ASSM_NAME02                     = rPARTBLMEntity.ITEM_NAME02                      ;
                        _Entity.ASSM_UOM                        = rPARTBLMEntity.UOM_CODE                         ;
                    }
                    else
                    {
                    }
                }
                else
                {
                }
            }
            ZZTrace.Debug(ZFILE_NAME, "_Entity.ITEM_NO=" + _Entity.ITEM_NO);
            if (!Util.IsNullOrEmpty(_Entity.ITEM_NO))
            {
                objRetrieveEntity                               = new CriteriaRetrieve(typeof(PARTBLMEntity));
                objRetrieveEntity.Top                           = 1;
                objCondition                                    = objRetrieveEntity.NewCondition();
                objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
                //[CriteriaRetrieve Condition ... ITEM_NO]
                _DataPermission.TABLE_NAME = "PARTBLM";
                _DataPermission.AccessCondition(objCondition);
                objEntityContainer                              = Trans.RetrieveEntitys(objRetrieveEntity);

                ZZTrace.Debug(ZFILE_NAME, "PARTBLM" + objEntityContainer.Count);
                if (objEntityContainer.Count > 0)
                {
                    PARTBLMEntity rPARTBLMEntity               = (PARTBLMEntity)objEntityContainer[0];
                    if (rPARTBLMEntity.Verified)
                    {
                    // ... Replace ...
                        _Entity.ITEM_NO                         = rPARTBLMEntity.ITEM_NO                          ;
                        _Entity.ITEM_NAME01                     = rPARTBLMEntity.ITEM_NAME01                      ;
                        _Entity.ITEM_NAME02                     = rPARTBLMEntity.ITEM_NAME02                      ;
                        _Entity.UOM_CODE                        = rPARTBLMEntity.UOM_CODE                         ;
                    }
                    else
                    {
                    }
                }
                else
                {
                }
            }
            ZZTrace.Debug(ZFILE_NAME, "_Entity.REASN_CODE=" + _Entity.REASN_CODE);
            if (!Util.IsNullOrEmpty(_Entity.REASN_CODE))
            {
                objRetrieveEntity                               = new CriteriaRetrieve(typeof(REASNTMEntity));
                objRetrieveEntity.Top                           = 1;
                objCondition                                    = objRetrieveEntity.NewCondition();
                objCondition.Equals("REASN_CODE", _Entity.REASN_CODE);
                //[CriteriaRetrieve Condition ... REASN_CODE]
                _DataPermission.TABLE_NAME = "REASNTM";
                _DataPermission.AccessCondition(objCondition);
                objEntityContainer                              = Trans.RetrieveEntitys(objRetrieveEntity);

                ZZTrace.Debug(ZFILE_NAME, "REASNTM" + objEntityContainer.Count);
                if (objEntityContainer.Count > 0)
                {
                    REASNTMEntity rREASNTMEntity               = (REASNTMEntity)objEntityContainer[0];
                    if (rREASNTMEntity.Verified)
                    {
                    // ... Replace ...
                        _Entity.REASN_CODE                      = rREASNTMEntity.REASN_CODE                       ;
                        _Entity.REASN_NAME01                    = rREASNTMEntity.REASN_NAME01                     ;
                    }
                    else
                    {
                    }
                }
                else
                {
                }
            }
//===<[RPARENT]--------------------------------------------------
            _Entity.DATA_STATUS_CODE    = "Verified";

            return _Entity;
        }
//===<[AddNew]-------------------------------------------------------------------
//===>[UPDATE]-------------------------------------------------------------------

        public UID08029BE Update(UID08029BE _Entity)
        {
            // Update needs the UPDATE right. Without it, no field is checked and nothing is read
            // or written.
            if (!_DocsPermission.AccessRight("UID08029B", ZZLOGON_ID, "UPDATE"))
            {
                _Entity.Exceptions.Add(new LogisticException("UID08029B", "NotUpdateRight", ""));
                return _Entity;
            }

            _Entity.ATVT_CODE           = "UPDATE";
//===>[CHECK BLANK]-------------------------------------------
            if (_Entity.MR_DT == "")
            {
                // A blank MR_DT is recorded but does not return here. Verify still runs, so the
                // caller receives the MR_DT DataMiss together with any Verify errors, and the
                // check just below then stops the update.
                _Entity.Exceptions.Add(new LogisticException("MR_DT", "DataMiss", ""));
            }
//===<[CHECK BLANK]-------------------------------------------
//===>[VERIFY]------------------------------------------------
            _Entity = Verify(_Entity);
            // Any exception, from the blank check or from Verify, ends the update before the row
            // is read.
            if (_Entity.Exceptions.Count > 0)
            {
                return _Entity;
            }
//===<[VERIFY]------------------------------------------------
//===>[UPDATE]------------------------------------------------
            objRetrieveEntity            = new CriteriaRetrieve(typeof(MRVDTLMEntity));
            objCondition                 = objRetrieveEntity.NewCondition();
            objCondition.Equals("MR_DT", _Entity.MR_DT);
            //[Update Condition ... MR_DT]
            _DataPermission.TABLE_NAME = "MRVDTLM";
            _DataPermission.UpdateCondition(objCondition);
            EntityObject        _MRVDTLMEntity        = Trans.RetrieveEntity(objRetrieveEntity);
            // RetrieveEntity can return null when no row matches the key and restrictions. That
            // case and an unverified row both end in DataNotFd with an empty value.
            if (_MRVDTLMEntity != null)
            {
                MRVDTLMEntity   oMRVDTLMEntity   = (MRVDTLMEntity)_MRVDTLMEntity;
                if (oMRVDTLMEntity.Verified)
                {
                    // Only the change audit fields are refreshed. ZADD_DATE, ZADD_USER and the
                    // security codes keep their stored values, so an update never changes who
                    // created the row or its security stamp.
                    oMRVDTLMEntity.ZCHG_DATE       = DateTime.Now         ;
                    oMRVDTLMEntity.ZCHG_USER       = ZZLOGON_ID           ;
                    // ... Replace ...
                    oMRVDTLMEntity.MR_NO           = _Entity.MR_NO           ;
                    oMRVDTLMEntity.MR_DT           = _Entity.MR_DT           ;
                    oMRVDTLMEntity.WO_NO           = _Entity.WO_NO           ;
                    oMRVDTLMEntity.ITEM_NO         = _Entity.ITEM_NO         ;
                    oMRVDTLMEntity.MR_REQ_QTY      = _Entity.MR_REQ_QTY      ;
                    oMRVDTLMEntity.MR_REQ_DATE     = _Entity.MR_REQ_DATE     ;
                    oMRVDTLMEntity.REASN_CODE      = _Entity.REASN_CODE      ;
                    oMRVDTLMEntity.MR_DT_RMKS      = _Entity.MR_DT_RMKS      ;
                    // The row is saved with the verified values. The parent lookups that follow
                    // only refresh display fields on the entity.
                    Trans.SaveChanges(oMRVDTLMEntity);
//===>[RPARENT]--------------------------------------------------
                    ZZTrace.Debug(ZFILE_NAME, "_Entity.MR_NO=" + _Entity.MR_NO);
                    // Same parent chain as AddNew, run after the save so the returned entity shows
                    // names and units matching the saved references.
                    if (!Util.IsNullOrEmpty(_Entity.MR_NO))
                    {
                        objRetrieveEntity                               = new CriteriaRetrieve(typeof(MRVHDTMEntity));
                        objRetrieveEntity.Top                           = 1;
                        objCondition                                    = objRetrieveEntity.NewCondition();
                        objCondition.Equals("MR_NO", _Entity.MR_NO);
                        //[CriteriaRetrieve Condition ... MR_NO]
                        _DataPermission.TABLE_NAME = "MRVHDTM";
                        _DataPermission.AccessCondition(objCondition);
                        objEntityContainer                              = Trans.RetrieveEntitys(objRetrieveEntity);

                        ZZTrace.Debug(ZFILE_NAME, "MRVHDTM" + objEntityContainer.Count);
                        if (objEntityContainer.Count > 0)
                        {
                            MRVHDTMEntity rMRVHDTMEntity               = (MRVHDTMEntity)objEntityContainer[0];
                            if (rMRVHDTMEntity.Verified)
                            {
                            // ... Replace ...
                                _Entity.MR_NO                           = rMRVHDTMEntity.MR_NO                            ;
                                _Entity.WO_NO                           = rMRVHDTMEntity.WO_NO                            ;
                            }
                            else
                            {
                            }
                        }
                        else
                        {
                        }
                    }
                    ZZTrace.Debug(ZFILE_NAME, "_Entity.WO_NO=" + _Entity.WO_NO);
                    if (!Util.IsNullOrEmpty(_Entity.WO_NO))
                    {
                        objRetrieveEntity                               = new CriteriaRetrieve(typeof(WORHDTMEntity));
                        objRetrieveEntity.Top                           = 1;
                        objCondition                                    = objRetrieveEntity.NewCondition();
                        objCondition.Equals("WO_NO", _Entity.WO_NO);
                        //[CriteriaRetrieve Condition ... WO_NO]
                        _DataPermission.TABLE_NAME = "WORHDTM";
                        _DataPermission.AccessCondition(objCondition);
                        objEntityContainer                              = Trans.RetrieveEntitys(objRetrieveEntity);

                        ZZTrace.Debug(ZFILE_NAME, "WORHDTM" + objEntityContainer.Count);
                        if (objEntityContainer.Count > 0)
                        {
                            WORHDTMEntity rWORHDTMEntity               = (WORHDTMEntity)objEntityContainer[0];
                            if (rWORHDTMEntity.Verified)
                            {
                            // ... Replace ...
                                _Entity.WO_NO                           = rWORHDTMEntity.WO_NO                            ;
                                _Entity.ASSM_REQ_DATE                   = rWORHDTMEntity.ASSM_REQ_DATE                    ;
                                _Entity.ASSM_REQ_QTY                    = rWORHDTMEntity.ASSM_REQ_QTY                     ;
                                _Entity.ASSM_NO                         = rWORHDTMEntity.ITEM_NO                          ;
                            }
                            else
                            {
                            }
                        }
                        else
                        {
                        }
                    }
                    ZZTrace.Debug(ZFILE_NAME, "_Entity.ASSM_NO=" + _Entity.ASSM_NO);
                    if (!Util.IsNullOrEmpty(_Entity.ASSM_NO))
                    {
                        objRetrieveEntity                               = new CriteriaRetrieve(typeof(PARTBLMEntity));
                        objRetrieveEntity.Top                           = 1;
                        objCondition                                    = objRetrieveEntity.NewCondition();
                        objCondition.Equals("ITEM_NO", _Entity.ASSM_NO);
                        //[CriteriaRetrieve Condition ... ASSM_NO]
                        _DataPermission.TABLE_NAME = "PARTBLM";
                        _DataPermission.AccessCondition(objCondition);
                        objEntityContainer                              = Trans.RetrieveEntitys(objRetrieveEntity);

                        ZZTrace.Debug(ZFILE_NAME, "PARTBLM" + objEntityContainer.Count);
                        if (objEntityContainer.Count > 0)
                        {
                            PARTBLMEntity rPARTBLMEntity               = (PARTBLMEntity)objEntityContainer[0];
                            if (rPARTBLMEntity.Verified)
                            {
                            // ... Replace ...
                                _Entity.ASSM_NO                         = rPARTBLMEntity.ITEM_NO                          ;
                                _Entity.ASSM_NAME01                     = rPARTBLMEntity.ITEM_NAME01                      ;
                                _Entity.ASSM_NAME02                     = rPARTBLMEntity.ITEM_NAME02                      ;
                                _Entity.ASSM_UOM                        = rPARTBLMEntity.UOM_CODE                         ;
                            }
                            else
                            {
                            }
                        }
                        else
                        {
                        }
                    }
                    ZZTrace.Debug(ZFILE_NAME, "_Entity.ITEM_NO=" + _Entity.ITEM_NO);
                    if (!Util.IsNullOrEmpty(_Entity.ITEM_NO))
                    {
                        objRetrieveEntity                               = new CriteriaRetrieve(typeof(PARTBLMEntity));
                        objRetrieveEntity.Top                           = 1;
                        objCondition                                    = objRetrieveEntity.NewCondition();
                        objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
                        //[CriteriaRetrieve Condition ... ITEM_NO]
                        _DataPermission.TABLE_NAME = "PARTBLM";
                        _DataPermission.AccessCondition(objCondition);
                        objEntityContainer                              = Trans.RetrieveEntitys(objRetrieveEntity);

                        ZZTrace.Debug(ZFILE_NAME, "PARTBLM" + objEntityContainer.Count);
                        if (objEntityContainer.Count > 0)
                        {
                            PARTBLMEntity rPARTBLMEntity               = (PARTBLMEntity)objEntityContainer[0];
                            if (rPARTBLMEntity.Verified)
                            {
                            // ... Replace ...
                                _Entity.ITEM_NO                         = rPARTBLMEntity.ITEM_NO                          ;
                                _Entity.ITEM_NAME01                     = rPARTBLMEntity.ITEM_NAME01                      ;
                                _Entity.ITEM_NAME02                     = rPARTBLMEntity.ITEM_NAME02                      ;
                                _Entity.UOM_CODE                        = rPARTBLMEntity.UOM_CODE                         ;
                            }
                            else
                            {
                            }
                        }
                        else
                        {
                        }
                    }
                    ZZTrace.Debug(ZFILE_NAME, "_Entity.REASN_CODE=" + _Entity.REASN_CODE);
                    if (!Util.IsNullOrEmpty(_Entity.REASN_CODE))
                    {
                        objRetrieveEntity                               = new CriteriaRetrieve(typeof(REASNTMEntity));
                        objRetrieveEntity.Top                           = 1;
                        objCondition                                    = objRetrieveEntity.NewCondition();
                        objCondition.Equals("REASN_CODE", _Entity.REASN_CODE);
                        //[CriteriaRetrieve Condition ... REASN_CODE]
                        _DataPermission.TABLE_NAME = "REASNTM";
                        _DataPermission.AccessCondition(objCondition);
                        objEntityContainer                              = Trans.RetrieveEntitys(objRetrieveEntity);

                        ZZTrace.Debug(ZFILE_NAME, "REASNTM" + objEntityContainer.Count);
                        if (objEntityContainer.Count > 0)
                        {
                            REASNTMEntity rREASNTMEntity               = (REASNTMEntity)objEntityContainer[0];
                            if (rREASNTMEntity.Verified)
                            {
                            // ... Replace ...
                                _Entity.REASN_CODE                      = rREASNTMEntity.REASN_CODE                       ;
                                _Entity.REASN_NAME01                    = rREASNTMEntity.REASN_NAME01                     ;
                            }
                            else
                            {
                            }
                        }
                        else
                        {
                        }
                    }
//===<[RPARENT]--------------------------------------------------
                    _Entity.UZADD_DATE                          = _Convert.ToDateTimeString     (oMRVDTLMEntity.ZADD_DATE);
                    _Entity.UZADD_USER                          = oMRVDTLMEntity.ZADD_USER;
                    _Entity.UZCHG_DATE                          = _Convert.ToDateTimeString     (oMRVDTLMEntity.ZCHG_DATE);
                    _Entity.UZCHG_USER                          = oMRVDTLMEntity.ZCHG_USER;
                    _Entity.USECURITY_CODE1                     = oMRVDTLMEntity.ZSECURITY_CODE1;
                    _Entity.USECURITY_CODE2                     = oMRVDTLMEntity.ZSECURITY_CODE2;
                    _Entity.USECURITY_CODE3                     = oMRVDTLMEntity.ZSECURITY_CODE3;
                    _Entity.USECURITY_CODE4                     = oMRVDTLMEntity.ZSECURITY_CODE4;
                    _Entity.USECURITY_CODE5                     = oMRVDTLMEntity.ZSECURITY_CODE5;
                    _Entity.USECURITY_CODE6                     = oMRVDTLMEntity.ZSECURITY_CODE6;
                    // Verified is set only on this successful path. Both DataNotFd branches below
                    // leave DATA_STATUS_CODE as it was.
                    _Entity.DATA_STATUS_CODE = "Verified";
                }
                else
                {
                    // The row was found but is not verified. It is treated as missing and not
                    // saved.
                    _Entity.Exceptions.Add(new LogisticException("MR_DT", "DataNotFd", ""));
                }
            }
            else
            {
                // No row matched the MR_DT under the update restrictions, so nothing is written.
                _Entity.Exceptions.Add(new LogisticException("MR_DT", "DataNotFd", ""));
            }

            return _Entity;
        }
//===<[UPDATE]-------------------------------------------------------------------
//===>[DELETE]-------------------------------------------------------------------

        public UID08029BE Delete(UID08029BE _Entity)
        {
            // Delete needs the DELETE right. A refusal returns before any read.
            if (!_DocsPermission.AccessRight("UID08029B", ZZLOGON_ID, "DELETE"))
            {
                _Entity.Exceptions.Add(new LogisticException("UID08029B", "NotDeleteRight", ""));
                return _Entity;
            }

            _Entity.ATVT_CODE           = "DELETE";
//===>[CHECK BLANK]-------------------------------------------
            if (_Entity.MR_DT == "")
            {
                // Unlike Update, a blank MR_DT returns at once, because there is no key to delete
                // by and no other check to run.
                _Entity.Exceptions.Add(new LogisticException("MR_DT", "DataMiss", ""));
                return _Entity;
            }
//===<[CHECK BLANK]-------------------------------------------

//===>[DELETE]------------------------------------------------
            objRetrieveEntity            = new CriteriaRetrieve(typeof(MRVDTLMEntity));
            // The row to delete is looked up by MR_DT alone. DeleteCondition adds the delete
            // restrictions before the read, so a row outside them comes back as not found.
            objCondition                 = objRetrieveEntity.NewCondition();
            objCondition.Equals("MR_DT", _Entity.MR_DT);
            //[Delete Condition ... MR_DT]
            _DataPermission.DeleteCondition(objCondition);
            // The result is kept as the base EntityObject, which is all that Verified and
            // DeleteEntity need.
            EntityObject    _MRVDTLMEntity        = Trans.RetrieveEntity(objRetrieveEntity);
            if (_MRVDTLMEntity != null)
            {
                // Only a verified row is deleted. An unverified one is reported as DataNotFd,
                // exactly like a missing row.
                if (_MRVDTLMEntity.Verified)
                {
                    // A successful delete adds no exception and does not change DATA_STATUS_CODE.
                    // An empty Exceptions list is the only sign of success.
                    Trans.DeleteEntity(_MRVDTLMEntity);
                }
                else
                {
                    _Entity.Exceptions.Add(new LogisticException("MR_DT", "DataNotFd", ""));
                    return _Entity;
                }
            }
            else
            {
                // No row matched the key under the delete restrictions, so nothing is deleted.
                _Entity.Exceptions.Add(new LogisticException("MR_DT", "DataNotFd", ""));
            }

            // The entity comes back with at most one DataNotFd or DataMiss added by this method.
            // Its fields are otherwise unchanged.
            return _Entity;
        }

//===<[DELETE]-------------------------------------------------------------------
//===>[USER_BUSINESS_LOGIC]------------------------------------------------------
        public UID08029BE UserDefine(XEventArgs cMethod, UID08029BE _Entity)
        {
            // Returns the entity unchanged. cMethod is not read, so any event passed here has no
            // effect.
            return _Entity;
        }
//===<[USER_BUSINESS_LOGIC]------------------------------------------------------

    }
}
