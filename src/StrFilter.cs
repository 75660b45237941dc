/*
 * Validates player-entered text for the five FilterWhere contexts against byte-length limits, a
 * character pattern and a banned-word table. Build fills the table from a tab-separated text
 * resource, and CanUse then checks a sentence for one context, applying each word's rule for that
 * context through hasFilterWord. The table lives in the shared instance returned by Instance, so
 * Build must run on it before CanUse can reject any word; with an empty table only the length and
 * pattern checks apply.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

    public partial class StrFilter
    {
        public enum FilterRetCode
        {
            UNKOWN = 0,
            Succsess,
            EmptyError,
            AccountLengthError,
            GameLengthError,
            ChatLengthError,
            MailLengthError,
            WordError,
            MatchWordAndNumber,
            CodeLengthError,
        }

        public enum FilterWhere
        {
            Account = 0,       //账号
            Game = 1,        //游戏
            Chat = 2,        //聊天
            Mail = 3,        //邮件
            Code = 4,        //兑换码
        }

        /// <summary>
        /// Numeric values of the rule columns in the word table; a value outside these three makes
        /// hasFilterWord reject every sentence in that context.
        /// </summary>
        public enum FilterType
        {
            Ignore = 0,        //忽略
            Contain = 1,       //包含
            Match = 2,        //匹配
        }

        /// <summary>
        /// Maps each banned word to its per-context rules; keys use the default case-sensitive
        /// ordinal string comparison.
        /// </summary>
        Dictionary<string, StrDic_T> filterDic = new Dictionary<string, StrDic_T>();

        private static StrFilter _instance = null;
        public static StrFilter Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new StrFilter();
                }
                return _instance;
            }
        }

        public void Build(string path)
        {
            // The old table is cleared first, so a failed load leaves only the rows read before
            // the failure.
            filterDic.Clear();

            try
            {
            	float startTime = Time.time;
                TextAsset asset = Resources.Load(path) as TextAsset;

                // The first two lines of the resource are skipped as header rows; data starts on
                // the third line.
                int index = asset.text.IndexOf('\n') + 1;
                index = asset.text.IndexOf('\n', index) + 1;
                int end = asset.text.IndexOf('\n', index);
                do
                {
                    string tmp = asset.text.Substring(index, end - index);
                    // An empty line ends the load, so rows after a blank line are never read.
                    if (tmp.Length <= 0) break;
                    index = end + 1;
                    end = asset.text.IndexOf('\n', index);

                    int pos = 0;
                    int tab = tmp.IndexOf('\t', pos);

                    //文本为 id, word, chatRule, roleRule, gameRule, mailRule
                    pos = tab + 1;
                    tab = tmp.IndexOf('\t', pos);

                    string word = tmp.Substring(pos, tab - pos);
                    // A word listed twice keeps the rules of its first row.
                    if (filterDic.ContainsKey(word))
                        continue;

                    StrDic_T dic_t = new StrDic_T();
                    pos = tab + 1;
                    tab = tmp.IndexOf('\t', pos);
                    // Columns are id, word and four rule numbers in the order chat, role, game,
                    // mail; the id is skipped, and a non-numeric rule throws and ends the whole
                    // load in the catch below.
                    dic_t.chatRule = (FilterType)Convert.ToUInt32(tmp.Substring(pos, tab - pos));

                    pos = tab + 1;
                    tab = tmp.IndexOf('\t', pos);
                    dic_t.roleRule = (FilterType)Convert.ToUInt32(tmp.Substring(pos, tab - pos));

                    pos = tab + 1;
                    tab = tmp.IndexOf('\t', pos);
                    dic_t.gameRule = (FilterType)Convert.ToUInt32(tmp.Substring(pos, tab - pos));

                    pos = tab + 1;
                    // The mail rule is the rest of the line because it is the last column.
                    dic_t.mailRule = (FilterType)Convert.ToUInt32(tmp.Substring(pos));

                    filterDic.Add(word, dic_t);

                } while (end >= 0 && end < asset.text.Length);
	            LogManager.Log("time: " + (Time.time - startTime).ToString(),LogType.Log);

            }
            catch (System.Exception)
            {
            	LogManager.Log("-------------------------------------",LogType.Error);
            }
        }

        //判断是不是能用
        public FilterRetCode CanUse(string sentence, FilterWhere where)
        {
            // The empty check comes before the filter switch, so an empty sentence is rejected
            // even with filtering turned off.
            if (sentence.Length <= 0)
                return FilterRetCode.EmptyError;

            // With DebugInfo.UseStrFilter off every non-empty sentence passes, length limits
            // included.
            if (!DebugInfo.UseStrFilter)
                return FilterRetCode.Succsess;

            // Limits count UTF-8 bytes, not characters: a Chinese character takes three bytes, so
            // the Game range of 4 to 12 bytes allows at most four such characters.
            byte[] chars = System.Text.Encoding.UTF8.GetBytes(sentence);
            switch ( where)
            {
                case FilterWhere.Account:  //账号
                    {
                        if (chars.Length < 6 || chars.Length > 20)
                            return FilterRetCode.AccountLengthError;

                        //只支持字母数字下划线
                        if (!matchWordAndNumber(sentence))
                            return FilterRetCode.MatchWordAndNumber;

                        foreach (KeyValuePair<string, StrDic_T> line in filterDic)
                        {
                            // Accounts are checked against each word's roleRule column.
                            if (this.hasFilterWord(sentence, line.Key, line.Value.roleRule))
                                return FilterRetCode.WordError;
                        }
                        return FilterRetCode.Succsess;
                    }
                case FilterWhere.Game:    //游戏
                    {
                        if (chars.Length < 4 || chars.Length > 12)
                            return FilterRetCode.GameLengthError;

                        foreach (KeyValuePair<string, StrDic_T> line in filterDic)
                        {
                            if (this.hasFilterWord(sentence, line.Key, line.Value.gameRule))
                                return FilterRetCode.WordError;
                        }
                        return FilterRetCode.Succsess;
                    }
                case FilterWhere.Chat:    //聊天
                    {
                        if (chars.Length > 200)
                            return FilterRetCode.ChatLengthError;

                        foreach (KeyValuePair<string, StrDic_T> line in filterDic)
                        {
                            if (this.hasFilterWord(sentence, line.Key, line.Value.chatRule))
                                return FilterRetCode.WordError;
                        }
                        return FilterRetCode.Succsess;
                    }
                case FilterWhere.Mail:       //邮件
                    {
                        if (chars.Length > 500)
                            return FilterRetCode.MailLengthError;

                        foreach (KeyValuePair<string, StrDic_T> line in filterDic)
                        {
                            if (this.hasFilterWord(sentence, line.Key, line.Value.mailRule))
								return FilterRetCode.WordError;
                        }
                        return FilterRetCode.Succsess;
                    }
                case FilterWhere.Code:    //兑换码
                    {
                        // Redeem codes get only the length and character checks; the word table is
                        // not consulted.
                        if (chars.Length > 500)
                            return FilterRetCode.CodeLengthError;

                        //只支持字母和数字
                        if (!matchWordAndNumber(sentence))
                            return FilterRetCode.MatchWordAndNumber;
                        return FilterRetCode.Succsess;
                    }
                default:
                    break;
            }
            // Reached only for a FilterWhere value outside the declared members.
            return FilterRetCode.UNKOWN;
        }
        //是否包含禁用字符
        private bool hasFilterWord(string sentance, string word, FilterType type)
        {
            switch (type)
            {
                case FilterType.Match:
                    {
                        // Match rejects only a sentence equal to the word, Contain any sentence
                        // holding it as a substring; both are case-sensitive.
                        if (sentance.Equals(word))
                            return true;
                        return false;
                    }
                case FilterType.Contain:
                    {
                        if (sentance.Contains(word))
                            return true;
                        return false;
                    }
                case FilterType.Ignore:
                    {
                        return false;
                    }
                default:
                    {
                        // Any undeclared rule number counts as a hit, so that word rejects every
                        // sentence in its context.
                        return true;
                    }
            }
        }
        //只包含字母数字下划线
        private bool matchWordAndNumber(string sentence)
        {
            // Allows only ASCII letters, digits and underscore, with at least one character.
            return Regex.IsMatch(sentence, @"^[a-z0-9A-Z_]+$");
        }


        private bool MatchCharacters(string sentence)
        {

            return false;
        }

        /// <summary>
        /// Per-word rule set holding one FilterType for each context column of the table.
        /// </summary>
        struct StrDic_T
        {
            public FilterType chatRule;
            public FilterType roleRule;
            public FilterType gameRule;
            public FilterType mailRule;
        }

    }
