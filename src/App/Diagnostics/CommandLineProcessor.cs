/*
 * Turns the process's arguments into application state and pre-filled option forms for a run
 * started from the command line. ProcessArguments first unwraps delimited arguments and then reads
 * mode switches. It then adds existing files and folders to the main form's tables, and only after
 * that applies value options, so page options reach rows already loaded. Parsed values are kept in
 * AppHost fields and copied into controls on the frmOptionsDelete, frmOptionsExtract,
 * frmOptionsSplit and frmOptions forms. Checks at the end stop the process when the mode, output
 * pattern or input is missing, or the output folder does not exist; RunSelectedCommand then starts
 * the job for the chosen mode, and ReplacePlaceholders reads the same AppHost fields.
 */
using System;
using System.IO;
using System.Resources;
using System.Windows.Forms;

using PdfMergeSplitTool;

using System.Security.Permissions;

namespace App.Diagnostics
{
	/// <summary>
	/// Has only static members; all state it reads and writes lives in AppHost and the form
	/// singletons.
	/// </summary>
	class CommandLineProcessor
	{
		/// <summary>
		/// Needs AppHost.Arguments set and frmMain.Instance available, since it adds files to the
		/// main form and reads its tables. It rewrites AppHost.Arguments in place, so anything
		/// reading the array afterwards sees trimmed, unwrapped values. Inside the main block, any
		/// exception, including a badly formed number, is logged and ends the process.
		/// </summary>
		public static void ProcessArguments()
		{
			// Each argument is trimmed. When it is wrapped at both ends by StringTable entry 1, or
			// at both ends by entry 4, its first and last characters are dropped; other arguments
			// stay trimmed only.
			for (int c = 0; c < AppHost.Arguments.Length; c++)
			{
				AppHost.Arguments[c] = AppHost.Arguments[c].Trim();

				// Because of the nested ifs, an argument is unwrapped only if it starts and ends
				// with the same one of the two strings; starting with one and ending with the
				// other leaves it untouched.
				if (!AppHost.Arguments[c].StartsWith(StringTable.ReadString(1)) || !AppHost.Arguments[c].EndsWith(StringTable.ReadString(1)))
					if (!AppHost.Arguments[c].StartsWith(StringTable.ReadString(4)))
						continue;
					else
						if (!AppHost.Arguments[c].EndsWith(StringTable.ReadString(4)))
							continue;

				// Exactly one character is cut from each end, whatever the length of the matched
				// string. A five-character argument keeps its middle three, and a matched argument
				// of two characters or fewer becomes empty.
				if (AppHost.Arguments[c].Length > 2)
					AppHost.Arguments[c] = AppHost.Arguments[c].Substring(1, AppHost.Arguments[c].Length - 2);
				else
					AppHost.Arguments[c] = "";
			}

			// With an empty argument list every AppHost flag stays as it was and no form is
			// touched.
			if (AppHost.Arguments == null || AppHost.Arguments.Length == 0)
				return;

			try
			{
				// Mode switches are compared whole and lowercased, each against two accepted
				// spellings. Flags are only set here and never cleared, so several mode switches
				// can all be on; RunSelectedCommand then picks the first one in its own order.
				for (int c = 0; c < AppHost.Arguments.Length; c++)
				{
					if (AppHost.Arguments[c].ToLower() == StringTable.ReadString(7) || AppHost.Arguments[c].ToLower() == StringTable.ReadString(20))
					{
						AppHost.MergeMode = true;
					}
					else if (AppHost.Arguments[c].ToLower() == StringTable.ReadString(33) || AppHost.Arguments[c].ToLower() == StringTable.ReadString(46))
					{
						AppHost.SplitMode = true;
					}
					else if (AppHost.Arguments[c].ToLower() == StringTable.ReadString(59) || AppHost.Arguments[c].ToLower() == StringTable.ReadString(74))
					{
						AppHost.DeleteMode = true;
					}
					else if (AppHost.Arguments[c].ToLower() == StringTable.ReadString(89) || AppHost.Arguments[c].ToLower() == StringTable.ReadString(106))
					{
						AppHost.ExtractMode = true;
					}
					else if (AppHost.Arguments[c].ToLower() == StringTable.ReadString(123) || AppHost.Arguments[c].ToLower() == StringTable.ReadString(140))
					{
						AppHost.ExtraSwitch = true;
					}
					else if (AppHost.Arguments[c].ToLower() == StringTable.ReadString(157) || AppHost.Arguments[c].ToLower() == StringTable.ReadString(162) || AppHost.Arguments[c].ToLower() == StringTable.ReadString(167) || AppHost.Arguments[c].ToLower() == StringTable.ReadString(172))
					{
						// Any of these four spellings ends the process at once through
						// ExitApplication, before files or value options are looked at, even if
						// other switches follow.
						CommandLineProcessor.ExitApplication();
					}
				}

				// This pass runs before the value options so that page options can be pushed into
				// every row it adds to dtDocs. An argument that is neither an existing file nor an
				// existing folder is skipped here and is only considered as an option later.
				for (int c = 0; c < AppHost.Arguments.Length; c++)
				{
					if (File.Exists(AppHost.Arguments[c]))
					{
						// In merge mode, a file not ending with StringTable entry 177 is first
						// tried as an image. A file that does end with it is added as a non-image
						// without any load attempt.
						if (AppHost.MergeMode)
						{
							bool isImage = false;

							try
							{
								if (!AppHost.Arguments[c].ToLower().EndsWith(StringTable.ReadString(177)))
								{
									// Loading acts as the test. If it returns, the file is flagged
									// as an image; if it throws, an error is logged and the file
									// is not added at all.
									ImageLoader.LoadImage(AppHost.Arguments[c]);
									isImage = true;
								}
							}
							catch
							{
								AppHost.LogError(StringTable.ReadString(186));
								continue;
							}

							frmMain.Instance.AddFile(AppHost.Arguments[c], isImage);
						}
						else
						{
							// Every mode other than merge, including no mode at all, sends files
							// to the split list.
							frmMain.Instance.AddFileSplit(AppHost.Arguments[c]);
						}
					}
					else if (Directory.Exists(AppHost.Arguments[c]))
					{
						// Folders follow the same rule as files: merge mode uses AddFolder, and
						// every other case uses AddFolderSplit.
						if (AppHost.MergeMode)
						{
							frmMain.Instance.AddFolder(AppHost.Arguments[c]);
						}
						else
						{
							frmMain.Instance.AddFolderSplit(AppHost.Arguments[c]);
						}
					}
				}

				// One instance of each options form is created so its controls can be filled; all
				// value options below write to these instances.
				frmOptionsDelete odelete = new frmOptionsDelete();
				frmOptionsExtract extract = new frmOptionsExtract();
				frmOptionsSplit split = new frmOptionsSplit();
				frmOptions options = new frmOptions();

				// These lines go through each form's static Instance rather than the locals
				// created above, and untick the open-destination-folder box on all four forms.
				frmOptionsSplit.Instance.Misc.chkOpenDestinationFolder.Checked = false;
				frmOptionsDelete.Instance.Misc.chkOpenDestinationFolder.Checked = false;
				frmOptionsExtract.Instance.Misc.chkOpenDestinationFolder.Checked = false;
				frmOptions.Instance.Misc.chkOpenDestinationFolder.Checked = false;

				// Value options match on a lowercased prefix, while GetOptionValue reads the
				// original argument, so the value keeps its case. Through the else-if chain an
				// argument matches at most one option, the first whose prefix fits. A repeated
				// option overwrites the earlier value, and file or folder arguments that fit no
				// prefix fall through.
				for (int c = 0; c < AppHost.Arguments.Length; c++)
				{
					if (AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(235)) || 
						AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(256)))
					{
						// int.Parse throws on text that is not a whole number, and setting a
						// NumericUpDown Value outside its Minimum and Maximum throws
						// ArgumentOutOfRangeException; either case reaches the outer catch, which
						// logs and exits. A from value of 3 sets both from boxes to 3 and ticks
						// the from-to range on the delete and extract forms.
						AppHost.PagesFrom = int.Parse(CommandLineProcessor.GetOptionValue(AppHost.Arguments[c]));
						odelete.DeleteExtractPages.nudFrom.Value = AppHost.PagesFrom;
						extract.ExtractPages.nudFrom.Value = AppHost.PagesFrom;
						odelete.DeleteExtractPages.chkPagesFromTo.Checked = true;
						extract.ExtractPages.chkPagesFromTo.Checked = true;

						// Each row already in dtDocs gets the same from value in the PageRange
						// read from its column, with Pages set and AllPages cleared. Rows in
						// dtSplit are not touched.
						for (int d = 0; d < frmMain.Instance.dtDocs.Rows.Count; d++)
						{
							PageRange pr = (PageRange) (frmMain.Instance.dtDocs.Rows[d])[StringTable.ReadString(277)];
							pr.PagesFrom = AppHost.PagesFrom;
							pr.Pages = true;
							pr.AllPages = false;
						}
					}
					else
						if (AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(286)) ||
							AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(303)))
						{
							// The to value takes the same path as the from value and shares the
							// from-to check box, so giving either bound turns the range on.
							AppHost.PagesTo = int.Parse(CommandLineProcessor.GetOptionValue(AppHost.Arguments[c]));
							odelete.DeleteExtractPages.nudTo.Value = AppHost.PagesTo;
							extract.ExtractPages.nudTo.Value = AppHost.PagesTo;
							odelete.DeleteExtractPages.chkPagesFromTo.Checked = true;
							extract.ExtractPages.chkPagesFromTo.Checked = true;

							for (int d = 0; d < frmMain.Instance.dtDocs.Rows.Count; d++)
							{
								PageRange pr = (PageRange) (frmMain.Instance.dtDocs.Rows[d])[StringTable.ReadString(277)];
								pr.PagesTo = AppHost.PagesTo;
								pr.Pages = true;
								pr.AllPages = false;
							}
						}
						else
							if (AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(320)) ||
								AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(349)))
							{
								// Even-page bounds go only to the delete and extract forms and to
								// the document rows, and tick the even-pages box.
								AppHost.EvenFrom = int.Parse(CommandLineProcessor.GetOptionValue(AppHost.Arguments[c]));
								odelete.DeleteExtractPages.nudEvenFrom.Value = AppHost.EvenFrom;
								extract.ExtractPages.nudEvenFrom.Value = AppHost.EvenFrom;
								odelete.DeleteExtractPages.chkEven.Checked = true;
								extract.ExtractPages.chkEven.Checked = true;

								for (int d = 0; d < frmMain.Instance.dtDocs.Rows.Count; d++)
								{
									PageRange pr = (PageRange) (frmMain.Instance.dtDocs.Rows[d])[StringTable.ReadString(277)];
									pr.PagesEvenFrom = AppHost.EvenFrom;
									pr.PagesEven = true;
									pr.AllPages = false;
								}
							}
							else
								if (AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(378)) ||
									AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(403)))
								{
									AppHost.EvenTo = int.Parse(CommandLineProcessor.GetOptionValue(AppHost.Arguments[c]));
									odelete.DeleteExtractPages.nudEvenTo.Value = AppHost.EvenTo;
									extract.ExtractPages.nudEvenTo.Value = AppHost.EvenTo;
									odelete.DeleteExtractPages.chkEven.Checked = true;
									extract.ExtractPages.chkEven.Checked = true;

									for (int d = 0; d < frmMain.Instance.dtDocs.Rows.Count; d++)
									{
										PageRange pr = (PageRange) (frmMain.Instance.dtDocs.Rows[d])[StringTable.ReadString(277)];
										pr.PagesEvenTo = AppHost.EvenTo;
										pr.PagesEven = true;
										pr.AllPages = false;
									}
								}
								else
									if (AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(428)) ||
										AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(455)))
									{
										// Odd-page bounds mirror the even ones, using the
										// odd-pages controls and PageRange fields.
										AppHost.OddFrom = int.Parse(CommandLineProcessor.GetOptionValue(AppHost.Arguments[c]));
										odelete.DeleteExtractPages.nudOddFrom.Value = AppHost.OddFrom;
										extract.ExtractPages.nudOddFrom.Value = AppHost.OddFrom;
										odelete.DeleteExtractPages.chkOdd.Checked = true;
										extract.ExtractPages.chkOdd.Checked = true;

										for (int d = 0; d < frmMain.Instance.dtDocs.Rows.Count; d++)
										{
											PageRange pr = (PageRange) (frmMain.Instance.dtDocs.Rows[d])[StringTable.ReadString(277)];
											pr.PagesOddFrom = AppHost.OddFrom;
											pr.PagesOdd = true;
											pr.AllPages = false;
										}
									}
									else
										if (AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(482)) ||
											AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(505)))
										{
											AppHost.OddTo = int.Parse(CommandLineProcessor.GetOptionValue(AppHost.Arguments[c]));
											odelete.DeleteExtractPages.nudOddTo.Value = AppHost.OddTo;
											extract.ExtractPages.nudOddTo.Value = AppHost.OddTo;
											odelete.DeleteExtractPages.chkOdd.Checked = true;
											extract.ExtractPages.chkOdd.Checked = true;

											for (int d = 0; d < frmMain.Instance.dtDocs.Rows.Count; d++)
											{
												PageRange pr = (PageRange) (frmMain.Instance.dtDocs.Rows[d])[StringTable.ReadString(277)];
												pr.PagesOddTo = AppHost.OddTo;
												pr.PagesOdd = true;
												pr.AllPages = false;
											}
										}
										else
											if (AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(528)) ||
												AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(551)))
											{
												// The range text is stored as given, without
												// parsing, and is also written to the split form.
												// Each row's AllPages is cleared here without
												// setting any other page flag.
												AppHost.PageRanges = CommandLineProcessor.GetOptionValue(AppHost.Arguments[c]);
												odelete.DeleteExtractPages.txtPageRanges.Text = AppHost.PageRanges;
												extract.ExtractPages.txtPageRanges.Text = AppHost.PageRanges;
												split.SplitPages.txtPageRanges.Text = AppHost.PageRanges;

												for (int d = 0; d < frmMain.Instance.dtDocs.Rows.Count; d++)
												{
													PageRange pr = (PageRange) (frmMain.Instance.dtDocs.Rows[d])[StringTable.ReadString(277)];
													pr.PageRanges = AppHost.PageRanges;
													pr.AllPages = false;
												}
											}
											else
												if (AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(574)) ||
													AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(597)))
												{
													// The every, every-from and every-to values also
													// reach the split form, so each one ticks the every
													// box on three forms.
													AppHost.Every = int.Parse(CommandLineProcessor.GetOptionValue(AppHost.Arguments[c]));
													odelete.DeleteExtractPages.nudEvery.Value = AppHost.Every;
													extract.ExtractPages.nudEvery.Value = AppHost.Every;
													split.SplitPages.nudEvery.Value = AppHost.Every;
													odelete.DeleteExtractPages.chkEvery.Checked = true;
													extract.ExtractPages.chkEvery.Checked = true;
													split.SplitPages.chkEvery.Checked = true;

													for (int d = 0; d < frmMain.Instance.dtDocs.Rows.Count; d++)
													{
														PageRange pr = (PageRange) (frmMain.Instance.dtDocs.Rows[d])[StringTable.ReadString(277)];
														pr.PagesEveryValue = AppHost.Every;
														pr.PagesEvery = true;
														pr.AllPages = false;
													}
												}
												else
													if (AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(620)) ||
														AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(651)))
													{
														AppHost.EveryFrom = int.Parse(CommandLineProcessor.GetOptionValue(AppHost.Arguments[c]));
														odelete.DeleteExtractPages.nudEveryFrom.Value = AppHost.EveryFrom;
														extract.ExtractPages.nudEveryFrom.Value = AppHost.EveryFrom;
														split.SplitPages.nudEveryFrom.Value = AppHost.EveryFrom;
														odelete.DeleteExtractPages.chkEvery.Checked = true;
														extract.ExtractPages.chkEvery.Checked = true;
														split.SplitPages.chkEvery.Checked = true;

														for (int d = 0; d < frmMain.Instance.dtDocs.Rows.Count; d++)
														{
															PageRange pr = (PageRange) (frmMain.Instance.dtDocs.Rows[d])[StringTable.ReadString(277)];
															pr.PagesEveryFrom = AppHost.EveryFrom;
															pr.PagesEvery = true;
															pr.AllPages = false;
														}
													}
													else
														if (AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(682)) ||
															AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(709)))
														{
															AppHost.EveryTo = int.Parse(CommandLineProcessor.GetOptionValue(AppHost.Arguments[c]));
															odelete.DeleteExtractPages.nudEveryTo.Value = AppHost.EveryTo;
															extract.ExtractPages.nudEveryTo.Value = AppHost.EveryTo;
															split.SplitPages.nudEveryTo.Value = AppHost.EveryTo;
															odelete.DeleteExtractPages.chkEvery.Checked = true;
															extract.ExtractPages.chkEvery.Checked = true;
															split.SplitPages.chkEvery.Checked = true;

															for (int d = 0; d < frmMain.Instance.dtDocs.Rows.Count; d++)
															{
																PageRange pr = (PageRange) (frmMain.Instance.dtDocs.Rows[d])[StringTable.ReadString(277)];
																pr.PagesEveryTo = AppHost.EveryTo;
																pr.PagesEvery = true;
																pr.AllPages = false;
															}
														}
														else
															if (AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(736)) ||
																AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(777)))
															{
																// This switch matches a prefix but reads no value.
																// It unticks adding existing bookmarks on the split
																// and general options forms.
																split.Bookmarks.chkAddExisting.Checked = false;
																options.Bookmarks.chkAddExisting.Checked = false;
															}
															else
																if (AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(818)) ||
																	AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(833)))
																{
																	// Document properties, header, footer and output
																	// pattern are copied unchanged to the same field on
																	// all four forms and leave the document rows alone.
																	AppHost.Title = CommandLineProcessor.GetOptionValue(AppHost.Arguments[c]);
																	odelete.Properties.txtTitle.Text = AppHost.Title;
																	extract.Properties.txtTitle.Text = AppHost.Title;
																	split.Properties.txtTitle.Text = AppHost.Title;
																	options.Properties.txtTitle.Text = AppHost.Title;
																}
																else
																	if (AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(848)) ||
																		AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(867)))
																	{
																		AppHost.Subject = CommandLineProcessor.GetOptionValue(AppHost.Arguments[c]);
																		odelete.Properties.txtSubject.Text = AppHost.Subject;
																		extract.Properties.txtSubject.Text = AppHost.Subject;
																		split.Properties.txtSubject.Text = AppHost.Subject;
																		options.Properties.txtSubject.Text = AppHost.Subject;
																	}
																	else
																		if (AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(886)) ||
																			AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(903)))
																		{
																			AppHost.Author = CommandLineProcessor.GetOptionValue(AppHost.Arguments[c]);
																			odelete.Properties.txtAuthor.Text = AppHost.Author;
																			extract.Properties.txtAuthor.Text = AppHost.Author;
																			split.Properties.txtAuthor.Text = AppHost.Author;
																			options.Properties.txtAuthor.Text = AppHost.Author;
																		}
																		else
																			if (AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(920)) ||
																				AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(941)))
																			{
																				AppHost.Keywords = CommandLineProcessor.GetOptionValue(AppHost.Arguments[c]);
																				odelete.Properties.txtKeywords.Text = AppHost.Keywords;
																				extract.Properties.txtKeywords.Text = AppHost.Keywords;
																				split.Properties.txtKeywords.Text = AppHost.Keywords;
																				options.Properties.txtKeywords.Text = AppHost.Keywords;
																			}
																			else
																				if (AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(962)) ||
																					AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(991)))
																				{
																					AppHost.UserPassword = CommandLineProcessor.GetOptionValue(AppHost.Arguments[c]);
																					odelete.Properties.txtUserPassword.Text = AppHost.UserPassword;
																					extract.Properties.txtUserPassword.Text = AppHost.UserPassword;
																					split.Properties.txtUserPassword.Text = AppHost.UserPassword;
																					options.Properties.txtUserPassword.Text = AppHost.UserPassword;
																				}
																				else
																					if (AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(1020)) ||
																						AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(1051)))
																					{
																						AppHost.OwnerPassword = CommandLineProcessor.GetOptionValue(AppHost.Arguments[c]);
																						odelete.Properties.txtOwnerPassword.Text = AppHost.OwnerPassword;
																						extract.Properties.txtOwnerPassword.Text = AppHost.OwnerPassword;
																						split.Properties.txtOwnerPassword.Text = AppHost.OwnerPassword;
																						options.Properties.txtOwnerPassword.Text = AppHost.OwnerPassword;
																					}
																					else
																						if (AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(1082)) ||
																							AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(1107)))
																						{
																							AppHost.HeaderText = CommandLineProcessor.GetOptionValue(AppHost.Arguments[c]);
																							odelete.Header.txtHeader.Text = AppHost.HeaderText;
																							extract.Header.txtHeader.Text = AppHost.HeaderText;
																							split.Header.txtHeader.Text = AppHost.HeaderText;
																							options.Header.txtHeader.Text = AppHost.HeaderText;
																						}
																						else
																							if (AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(1132)) ||
																								AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(1157)))
																							{
																								AppHost.FooterText = CommandLineProcessor.GetOptionValue(AppHost.Arguments[c]);
																								odelete.Footer.txtFooter.Text = AppHost.FooterText;
																								extract.Footer.txtFooter.Text = AppHost.FooterText;
																								split.Footer.txtFooter.Text = AppHost.FooterText;
																								options.Footer.txtFooter.Text = AppHost.FooterText;
																							}
																							else
																								if (AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(1182)) ||
																									AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(1215)))
																								{
																									// Bookmark level and blank-page count apply only to
																									// the split form, each ticking its matching box. The
																									// same parse and range rules as the page numbers
																									// apply.
																									AppHost.BookmarkLevel = int.Parse(CommandLineProcessor.GetOptionValue(AppHost.Arguments[c]));
																									split.SplitPages.nudBookmarkLevel.Value = AppHost.BookmarkLevel;
																									split.SplitPages.chkBookmarks.Checked = true;
																								}
																								else
																									if (AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(1248)) ||
																										AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(1273)))
																									{
																										AppHost.BlankPages = int.Parse(CommandLineProcessor.GetOptionValue(AppHost.Arguments[c]));
																										split.SplitPages.nudBlankPages.Value = AppHost.BlankPages;
																										split.SplitPages.chkBlankPages.Checked = true;
																									}
																									else
																										if (AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(1298)) ||
																											AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(1325)))
																										{
																											AppHost.OutputPattern = CommandLineProcessor.GetOptionValue(AppHost.Arguments[c]);
																											odelete.OutputFile.txtOutputPattern.Text = AppHost.OutputPattern;
																											extract.OutputFile.txtOutputPattern.Text = AppHost.OutputPattern;
																											split.OutputFile.txtOutputPattern.Text = AppHost.OutputPattern;
																											options.OutputFile.txtOutputPattern.Text = AppHost.OutputPattern;
																										}
																										else
																											if (AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(1352)) ||
																												AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(1375)))
																											{
																												// Besides the folder text, the other-folder option
																												// is ticked on all four forms. Whether the folder
																												// exists is checked only after the loop.
																												AppHost.OutputFolder = CommandLineProcessor.GetOptionValue(AppHost.Arguments[c]);
																												odelete.OutputFile.txtOutputFolder.Text = AppHost.OutputFolder;
																												extract.OutputFile.txtOutputFolder.Text = AppHost.OutputFolder;
																												split.OutputFile.txtOutputFolder.Text = AppHost.OutputFolder;
																												options.OutputFile.txtOutputFolder.Text = AppHost.OutputFolder;
																												odelete.OutputFile.chkOther.Checked = true;
																												extract.OutputFile.chkOther.Checked = true;
																												split.OutputFile.chkOther.Checked = true;
																												options.OutputFile.chkOther.Checked = true;
																											}
																											else
																												if (AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(1398)) ||
																													AppHost.Arguments[c].ToLower().StartsWith(StringTable.ReadString(1431)))
																												{
																													// Page text is also set on the split form, and every
																													// document row is marked to select pages containing
																													// that text.
																													AppHost.PageText = CommandLineProcessor.GetOptionValue(AppHost.Arguments[c]);
																													odelete.DeleteExtractPages.txtText.Text = AppHost.PageText;
																													extract.ExtractPages.txtText.Text = AppHost.PageText;
																													split.SplitPages.txtText.Text = AppHost.PageText;
																													odelete.DeleteExtractPages.chkText.Checked = true;
																													extract.ExtractPages.chkText.Checked = true;
																													split.SplitPages.chkText.Checked = true;

																													for (int d = 0; d < frmMain.Instance.dtDocs.Rows.Count; d++)
																													{
																														PageRange pr = (PageRange) (frmMain.Instance.dtDocs.Rows[d])[StringTable.ReadString(277)];
																														pr.PageText = AppHost.PageText;
																														pr.PagesContainingText = true;
																														pr.AllPages = false;
																													}
																												}
				}

				// If still no options selected
				if (!AppHost.MergeMode &&
					!AppHost.SplitMode &&
					!AppHost.ExtractMode &&
					!AppHost.DeleteMode)
				{
					// The checks below run in order, and the first one that fails writes its
					// message and ends the process. ExtraSwitch on its own does not count as a
					// mode.
					AppHost.WriteOutput(StringTable.ReadString(1464));
					CommandLineProcessor.ExitApplication();
					return;
				}

				// The comparison is with string.Empty, so only an empty pattern stops the run
				// here.
				if (AppHost.OutputPattern == string.Empty)
				{
					AppHost.WriteOutput(StringTable.ReadString(1591));
					CommandLineProcessor.ExitApplication();
					return;
				}

				// The run stops only when both dtDocs and dtSplit have no rows; input in either
				// table is enough to continue.
				if (frmMain.Instance.dtDocs.Rows.Count == 0)
					if (frmMain.Instance.dtSplit.Rows.Count == 0)
					{
						AppHost.WriteOutput(StringTable.ReadString(1662));
						CommandLineProcessor.ExitApplication();
						return;
					}

				// An empty output folder skips this test. A non-empty one must already exist,
				// because nothing here creates it.
				if (AppHost.OutputFolder != string.Empty)
					if (!Directory.Exists(AppHost.OutputFolder))
					{
						AppHost.WriteOutput(StringTable.ReadString(1775));
						CommandLineProcessor.ExitApplication();
						return;
					}
			}
			catch (Exception e)
			{
				// Exceptions from parsing, image loading or form updates all end up here. The
				// message and the full exception text are logged before the process exits.
				AppHost.LogError(StringTable.ReadString(1860) + e.ToString());
				CommandLineProcessor.ExitApplication();
			}
		}

		/// <summary>
		/// Returns the text after the first occurrence of StringTable entry 1913, unwrapped the
		/// same way as the arguments. If the separator is missing, IndexOf gives -1 and
		/// Substring(0) returns the whole argument; if the separator is the last character, the
		/// result is empty. Only the first separator counts, so the value can itself contain more
		/// separators.
		/// </summary>
		private static string GetOptionValue(string argument)
		{
			int separatorIndex = argument.IndexOf(StringTable.ReadString(1913));
			if (separatorIndex == argument.Length - 1)
				return "";

			// With the separator at index 4 of a nine-character argument, the value is the last
			// four characters.
			string value = argument.Substring(separatorIndex + 1);
			// && binds tighter than ||, so the test is "wrapped by entry 1" or "wrapped by entry
			// 4". A value with mismatched ends is returned as it is.
			if (value.StartsWith(StringTable.ReadString(1)) && value.EndsWith(StringTable.ReadString(1)) ||
				(value.StartsWith(StringTable.ReadString(4)) && value.EndsWith(StringTable.ReadString(4))))
			{
				// One character is dropped from each end, and a matched value of two characters or
				// fewer becomes empty.
				if (value.Length > 2)
					value = value.Substring(1, value.Length - 2);
				else
					value = "";
			}
			return value;
		}

		/// <summary>
		/// Writes StringTable entry 1916 and ends the process with exit code 0 in every case,
		/// including the error paths. Environment.Exit does not return, so statements after a call
		/// to this method never run.
		/// </summary>
		public static void ExitApplication()
		{
			string message = StringTable.ReadString(1916);
			AppHost.WriteOutput(message);
			Environment.Exit(0);
		}

		/// <summary>
		/// Replaces each token from the string table with the current AppHost value, in the order
		/// listed. Text inserted by an earlier replacement is searched again by later ones. Numbers
		/// use their default ToString form, ExtraSwitch becomes True or False, and Replace removes
		/// a token whose replacement string is null.
		/// </summary>
		public static string ReplacePlaceholders(string text)
		{
			text = text.Replace(StringTable.ReadString(6288), AppHost.PagesFrom.ToString());
			text = text.Replace(StringTable.ReadString(6323), AppHost.FooterText);
			text = text.Replace(StringTable.ReadString(6362), AppHost.HeaderText);
			text = text.Replace(StringTable.ReadString(6401), AppHost.BlankPages.ToString());
			text = text.Replace(StringTable.ReadString(6452), AppHost.BookmarkLevel.ToString());
			text = text.Replace(StringTable.ReadString(6511), AppHost.OwnerPassword);
			text = text.Replace(StringTable.ReadString(6556), AppHost.UserPassword);
			text = text.Replace(StringTable.ReadString(6599), AppHost.Keywords);
			text = text.Replace(StringTable.ReadString(6632), AppHost.Subject);
			text = text.Replace(StringTable.ReadString(6663), AppHost.Author);
			text = text.Replace(StringTable.ReadString(6692), AppHost.Title);
			text = text.Replace(StringTable.ReadString(6719), AppHost.PageText);
			text = text.Replace(StringTable.ReadString(6776), AppHost.EveryTo.ToString());
			text = text.Replace(StringTable.ReadString(6819), AppHost.EveryFrom.ToString());
			text = text.Replace(StringTable.ReadString(6866), AppHost.Every.ToString());
			text = text.Replace(StringTable.ReadString(6903), AppHost.OddTo.ToString());
			text = text.Replace(StringTable.ReadString(6942), AppHost.OddFrom.ToString());
			text = text.Replace(StringTable.ReadString(6985), AppHost.EvenTo.ToString());
			text = text.Replace(StringTable.ReadString(7026), AppHost.EvenFrom.ToString());
			text = text.Replace(StringTable.ReadString(7071), AppHost.PagesTo.ToString());
			text = text.Replace(StringTable.ReadString(7102), AppHost.ExtraSwitch.ToString());
			text = text.Replace(StringTable.ReadString(7121), AppHost.PageRanges);
			return text;
		}

		/// <summary>
		/// Returns false when there are no arguments, when the first one is an existing file or
		/// folder, or when any argument equals StringTable entry 7158 exactly, with case and
		/// whitespace counting. Only a true result sets AppHost.OptionsOnlyCommand; a false result
		/// leaves it unchanged.
		/// </summary>
		public static bool IsOptionsOnlyCommand()
		{
			if (AppHost.Arguments == null || AppHost.Arguments.Length == 0)
				return false;
			// Only the first argument is checked against the file system, so files in later
			// positions don't change the result.
			if (File.Exists(AppHost.Arguments[0]) || Directory.Exists(AppHost.Arguments[0]))
				return false;
			for (int c = 0; c < AppHost.Arguments.Length; c++)
			{
				if (AppHost.Arguments[c] == StringTable.ReadString(7158))
					return false;
			}

			AppHost.OptionsOnlyCommand = true;
			return true;
		}

		/// <summary>
		/// Returns true for a single argument naming an existing file or folder, or for any
		/// argument equal to StringTable entry 7158. The single-path case and the empty list both
		/// return before HasFileOrSwitch is set; in every other case the flag matches the result.
		/// </summary>
		public static bool ContainsFileOrSwitch()
		{
			if (AppHost.Arguments == null || AppHost.Arguments.Length == 0)
				return false;
			if (AppHost.Arguments.Length == 1)
				if (File.Exists(AppHost.Arguments[0]) || Directory.Exists(AppHost.Arguments[0]))
					return true;
			for (int c = 0; c < AppHost.Arguments.Length; c++)
			{
				if (AppHost.Arguments[c] == StringTable.ReadString(7158))
				{
					AppHost.HasFileOrSwitch = true;
					return true;
				}
			}
			AppHost.HasFileOrSwitch = false;
			return false;
		}

		/// <summary>
		/// Starts one job, testing the flags in the order merge, split, delete, extract. When
		/// several mode flags are set only the first one runs, and with none set nothing happens.
		/// </summary>
		public static void RunSelectedCommand()
		{
			if (AppHost.MergeMode)
			{
				PdfMergeJob.MergePdfs();
				return;
			}
			if (AppHost.SplitMode)
			{
				SplitCommand.Run();
				return;
			}
			if (AppHost.DeleteMode)
			{
				PdfSplitWorker.ProcessFiles();
				return;
			}
			if (AppHost.ExtractMode)
			{
				PdfOperations.ExtractDocuments();
				return;
			}
		}
	}
}
