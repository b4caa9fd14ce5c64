/*
 * Gives the scan page's tiles a highlight on hover and on focus, and passes a few tile actions on
 * to the scanner UI and to help topics. Each highlight handler lights one tile by setting its
 * BorderColor to MainColor and its BackColor2 to a light grey-beige (242, 242, 237). It then
 * returns sibling tiles to white on both properties and calls Refresh so the change paints at
 * once. The tiles form three groups that are handled separately: the scan choices on panelPage1,
 * the progress actions, and the Page3 actions. BorderColor is the shared record of which tile is
 * lit, and every guard reads it.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using LandetroAppFramework.UI;
using LandetroAppFramework;
using Microsoft.Win32;
namespace StartScanUI
{
	public partial class StartScanUI : PageControl
	{
		/// <summary>
		/// Hover on the quick local scan tile. The outer test on BorderColor makes a repeated
		/// MouseEnter on a tile that is already lit do nothing, so nothing is repainted. Once it
		/// lights the tile, it whites out five other page 1 tiles. Each of those sits behind its
		/// own test, so Refresh runs only for a tile that actually changes.
		/// </summary>
		private void CustomPanelScanLocal_MouseEnter(object sender, EventArgs e)
		{
			if (CustomPanelScanQuickLocal.BorderColor != MainColor)
			{
				// BorderColor must be set because it is the value every guard reads. A tile with
				// only BackColor2 changed would still count as unlit.
				CustomPanelScanQuickLocal.BorderColor = MainColor;
				CustomPanelScanQuickLocal.BackColor2 = Color.FromArgb(242, 242, 237);
				CustomPanelScanQuickLocal.Refresh();

				// Example: if the full local tile was lit by an earlier hover, its BorderColor is
				// MainColor, not White, so this block runs and clears it. If it is already White,
				// the block is skipped and no repaint happens.
				if (CustomPanelScanFullLocal.BorderColor != Color.White)
				{
					CustomPanelScanFullLocal.BorderColor = Color.White;
					CustomPanelScanFullLocal.BackColor2 = Color.White;
					CustomPanelScanFullLocal.Refresh();
				}
				if (customPanelQuickScanEntireNetwork.BorderColor != Color.White)
				{
					customPanelQuickScanEntireNetwork.BorderColor = Color.White;
					customPanelQuickScanEntireNetwork.BackColor2 = Color.White;
					customPanelQuickScanEntireNetwork.Refresh();
				}
				if (customPanelFullScanEntireNetwork.BorderColor != Color.White)
				{
					customPanelFullScanEntireNetwork.BorderColor = Color.White;
					customPanelFullScanEntireNetwork.BackColor2 = Color.White;
					customPanelFullScanEntireNetwork.Refresh();
				}
				if (customPanelLaunchCustomScan.BorderColor != Color.White)
				{
					customPanelLaunchCustomScan.BorderColor = Color.White;
					customPanelLaunchCustomScan.BackColor2 = Color.White;
					customPanelLaunchCustomScan.Refresh();
				}
				if (customPanelSetupScheduleScan.BorderColor != Color.White)
				{
					customPanelSetupScheduleScan.BorderColor = Color.White;
					customPanelSetupScheduleScan.BackColor2 = Color.White;
					customPanelSetupScheduleScan.Refresh();
				}
			}
		}

		/// <summary>
		/// Hover on the background area behind the tiles. It clears every page 1 tile it names,
		/// eight in all, including customPanelFullScan and customPanelQuickScan, so moving the
		/// pointer off a tile onto the background leaves none of them lit. There is no outer guard
		/// here; each tile's own White test keeps untouched tiles from being repainted.
		/// </summary>
		private void panel3_MouseEnter(object sender, EventArgs e)
		{
			if (CustomPanelScanQuickLocal.BorderColor != Color.White)
			{
				CustomPanelScanQuickLocal.BorderColor = Color.White;
				CustomPanelScanQuickLocal.BackColor2 = Color.White;
				CustomPanelScanQuickLocal.Refresh();
			}
			if (customPanelFullScan.BorderColor != Color.White)
			{
				customPanelFullScan.BorderColor = Color.White;
				customPanelFullScan.BackColor2 = Color.White;
				customPanelFullScan.Refresh();
			}
			if (CustomPanelScanFullLocal.BorderColor != Color.White)
			{
				CustomPanelScanFullLocal.BorderColor = Color.White;
				CustomPanelScanFullLocal.BackColor2 = Color.White;
				CustomPanelScanFullLocal.Refresh();
			}
			if (customPanelQuickScan.BorderColor != Color.White)
			{
				customPanelQuickScan.BorderColor = Color.White;
				customPanelQuickScan.BackColor2 = Color.White;
				customPanelQuickScan.Refresh();
			}
			if (customPanelQuickScanEntireNetwork.BorderColor != Color.White)
			{
				customPanelQuickScanEntireNetwork.BorderColor = Color.White;
				customPanelQuickScanEntireNetwork.BackColor2 = Color.White;
				customPanelQuickScanEntireNetwork.Refresh();
			}
			if (customPanelFullScanEntireNetwork.BorderColor != Color.White)
			{
				customPanelFullScanEntireNetwork.BorderColor = Color.White;
				customPanelFullScanEntireNetwork.BackColor2 = Color.White;
				customPanelFullScanEntireNetwork.Refresh();
			}
			if (customPanelLaunchCustomScan.BorderColor != Color.White)
			{
				customPanelLaunchCustomScan.BorderColor = Color.White;
				customPanelLaunchCustomScan.BackColor2 = Color.White;
				customPanelLaunchCustomScan.Refresh();
			}
			if (customPanelSetupScheduleScan.BorderColor != Color.White)
			{
				customPanelSetupScheduleScan.BorderColor = Color.White;
				customPanelSetupScheduleScan.BackColor2 = Color.White;
				customPanelSetupScheduleScan.Refresh();
			}
		}

		/// <summary>
		/// Hover on the quick whole-network tile. It follows the local tile's pattern: light the
		/// tile if it is not already lit, then white out the five other tiles checked here.
		/// </summary>
		private void customPanelEntireNetwork_MouseEnter(object sender, EventArgs e)
		{
			if (customPanelQuickScanEntireNetwork.BorderColor != MainColor)
			{
				customPanelQuickScanEntireNetwork.BorderColor = MainColor;
				customPanelQuickScanEntireNetwork.BackColor2 = Color.FromArgb(242, 242, 237);
				customPanelQuickScanEntireNetwork.Refresh();

				if (CustomPanelScanQuickLocal.BorderColor != Color.White)
				{
					CustomPanelScanQuickLocal.BorderColor = Color.White;
					CustomPanelScanQuickLocal.BackColor2 = Color.White;
					CustomPanelScanQuickLocal.Refresh();
				}
				if (CustomPanelScanFullLocal.BorderColor != Color.White)
				{
					CustomPanelScanFullLocal.BorderColor = Color.White;
					CustomPanelScanFullLocal.BackColor2 = Color.White;
					CustomPanelScanFullLocal.Refresh();
				}
				if (customPanelFullScanEntireNetwork.BorderColor != Color.White)
				{
					customPanelFullScanEntireNetwork.BorderColor = Color.White;
					customPanelFullScanEntireNetwork.BackColor2 = Color.White;
					customPanelFullScanEntireNetwork.Refresh();
				}
				if (customPanelLaunchCustomScan.BorderColor != Color.White)
				{
					customPanelLaunchCustomScan.BorderColor = Color.White;
					customPanelLaunchCustomScan.BackColor2 = Color.White;
					customPanelLaunchCustomScan.Refresh();
				}
				if (customPanelSetupScheduleScan.BorderColor != Color.White)
				{
					customPanelSetupScheduleScan.BorderColor = Color.White;
					customPanelSetupScheduleScan.BackColor2 = Color.White;
					customPanelSetupScheduleScan.Refresh();
				}
			}
		}

		/// <summary>
		/// Hover on the custom scan tile. Besides the other scan choices and the schedule tile,
		/// this handler also clears customPanelFullScan and customPanelQuickScan, seven tiles in
		/// all, each behind its own White test.
		/// </summary>
		private void customPanelLaunchCustomScan_MouseEnter(object sender, EventArgs e)
		{
			if (customPanelLaunchCustomScan.BorderColor != MainColor)
			{
				customPanelLaunchCustomScan.BorderColor = MainColor;
				customPanelLaunchCustomScan.BackColor2 = Color.FromArgb(242, 242, 237);
				customPanelLaunchCustomScan.Refresh();

				if (customPanelFullScan.BorderColor != Color.White)
				{
					customPanelFullScan.BorderColor = Color.White;
					customPanelFullScan.BackColor2 = Color.White;
					customPanelFullScan.Refresh();
				}
				if (CustomPanelScanQuickLocal.BorderColor != Color.White)
				{
					CustomPanelScanQuickLocal.BorderColor = Color.White;
					CustomPanelScanQuickLocal.BackColor2 = Color.White;
					CustomPanelScanQuickLocal.Refresh();
				}
				if (customPanelQuickScan.BorderColor != Color.White)
				{
					customPanelQuickScan.BorderColor = Color.White;
					customPanelQuickScan.BackColor2 = Color.White;
					customPanelQuickScan.Refresh();
				}
				if (CustomPanelScanFullLocal.BorderColor != Color.White)
				{
					CustomPanelScanFullLocal.BorderColor = Color.White;
					CustomPanelScanFullLocal.BackColor2 = Color.White;
					CustomPanelScanFullLocal.Refresh();
				}
				if (customPanelQuickScanEntireNetwork.BorderColor != Color.White)
				{
					customPanelQuickScanEntireNetwork.BorderColor = Color.White;
					customPanelQuickScanEntireNetwork.BackColor2 = Color.White;
					customPanelQuickScanEntireNetwork.Refresh();
				}
				if (customPanelFullScanEntireNetwork.BorderColor != Color.White)
				{
					customPanelFullScanEntireNetwork.BorderColor = Color.White;
					customPanelFullScanEntireNetwork.BackColor2 = Color.White;
					customPanelFullScanEntireNetwork.Refresh();
				}
				if (customPanelSetupScheduleScan.BorderColor != Color.White)
				{
					customPanelSetupScheduleScan.BorderColor = Color.White;
					customPanelSetupScheduleScan.BackColor2 = Color.White;
					customPanelSetupScheduleScan.Refresh();
				}
			}
		}

		/// <summary>
		/// Hover on the schedule tile. It lights that tile and clears the same seven siblings the
		/// custom scan handler clears, with the custom scan tile taking the schedule tile's place
		/// in the list.
		/// </summary>
		private void customPanelSetupScheduleScan_MouseEnter(object sender, EventArgs e)
		{
			if (customPanelSetupScheduleScan.BorderColor != MainColor)
			{
				customPanelSetupScheduleScan.BorderColor = MainColor;
				customPanelSetupScheduleScan.BackColor2 = Color.FromArgb(242, 242, 237);
				customPanelSetupScheduleScan.Refresh();

				if (customPanelFullScan.BorderColor != Color.White)
				{
					customPanelFullScan.BorderColor = Color.White;
					customPanelFullScan.BackColor2 = Color.White;
					customPanelFullScan.Refresh();
				}
				if (CustomPanelScanQuickLocal.BorderColor != Color.White)
				{
					CustomPanelScanQuickLocal.BorderColor = Color.White;
					CustomPanelScanQuickLocal.BackColor2 = Color.White;
					CustomPanelScanQuickLocal.Refresh();
				}
				if (CustomPanelScanFullLocal.BorderColor != Color.White)
				{
					CustomPanelScanFullLocal.BorderColor = Color.White;
					CustomPanelScanFullLocal.BackColor2 = Color.White;
					CustomPanelScanFullLocal.Refresh();
				}
				if (customPanelQuickScan.BorderColor != Color.White)
				{
					customPanelQuickScan.BorderColor = Color.White;
					customPanelQuickScan.BackColor2 = Color.White;
					customPanelQuickScan.Refresh();
				}
				if (customPanelQuickScanEntireNetwork.BorderColor != Color.White)
				{
					customPanelQuickScanEntireNetwork.BorderColor = Color.White;
					customPanelQuickScanEntireNetwork.BackColor2 = Color.White;
					customPanelQuickScanEntireNetwork.Refresh();
				}
				if (customPanelFullScanEntireNetwork.BorderColor != Color.White)
				{
					customPanelFullScanEntireNetwork.BorderColor = Color.White;
					customPanelFullScanEntireNetwork.BackColor2 = Color.White;
					customPanelFullScanEntireNetwork.Refresh();
				}
				if (customPanelLaunchCustomScan.BorderColor != Color.White)
				{
					customPanelLaunchCustomScan.BorderColor = Color.White;
					customPanelLaunchCustomScan.BackColor2 = Color.White;
					customPanelLaunchCustomScan.Refresh();
				}
			}
		}

		/// <summary>
		/// Focus on button1 lights the quick local tile, so focus gives the same cue as a hover.
		/// Unlike the MouseEnter handler, it does not clear any sibling tile. Clearing is left to
		/// reset handlers such as btnScanThisComputer_Leave, which whites out this same tile.
		/// </summary>
		private void button1_Enter(object sender, EventArgs e)
		{
			if (CustomPanelScanQuickLocal.BorderColor != MainColor)
			{
				CustomPanelScanQuickLocal.BorderColor = MainColor;
				CustomPanelScanQuickLocal.BackColor2 = Color.FromArgb(242, 242, 237);
				CustomPanelScanQuickLocal.Refresh();
			}
		}

		/// <summary>
		/// Applies the same guarded highlight as button1_Enter to the quick local tile. Siblings
		/// are left as they are.
		/// </summary>
		private void CustomPanelScanLocal_Enter(object sender, EventArgs e)
		{
			if (CustomPanelScanQuickLocal.BorderColor != MainColor)
			{
				CustomPanelScanQuickLocal.BorderColor = MainColor;
				CustomPanelScanQuickLocal.BackColor2 = Color.FromArgb(242, 242, 237);
				CustomPanelScanQuickLocal.Refresh();
			}
		}

		/// <summary>
		/// Starts a local scan by passing ACTION_SCAN_LOCAL to CallSecurityScannerUI. No tile or
		/// page state changes here.
		/// </summary>
		private void btnScanThisComputer_Click(object sender, EventArgs e)
		{
			CallSecurityScannerUI(ACTION_SCAN_LOCAL);
		}

		/// <summary>
		/// Focus highlight for the quick whole-network tile. Only that tile is touched; other lit
		/// tiles stay lit until their own reset runs.
		/// </summary>
		private void btnScanEntireNetwork_Enter(object sender, EventArgs e)
		{
			if (customPanelQuickScanEntireNetwork.BorderColor != MainColor)
			{
				customPanelQuickScanEntireNetwork.BorderColor = MainColor;
				customPanelQuickScanEntireNetwork.BackColor2 = Color.FromArgb(242, 242, 237);
				customPanelQuickScanEntireNetwork.Refresh();
			}
		}

		/// <summary>
		/// Unconditional reset with no guard, so the tile is repainted on every Leave even when it
		/// is already white. Together with the Enter handlers above, this makes a focus highlight
		/// disappear when focus moves away.
		/// </summary>
		private void btnScanThisComputer_Leave(object sender, EventArgs e)
		{
			CustomPanelScanQuickLocal.BorderColor = Color.White;
			CustomPanelScanQuickLocal.BackColor2 = Color.White;
			CustomPanelScanQuickLocal.Refresh();
		}

		/// <summary>
		/// Counterpart of btnScanEntireNetwork_Enter: returns the whole-network tile to white when
		/// focus moves on.
		/// </summary>
		private void btnScanEntireNetwork_Leave(object sender, EventArgs e)
		{
			customPanelQuickScanEntireNetwork.BorderColor = Color.White;
			customPanelQuickScanEntireNetwork.BackColor2 = Color.White;
			customPanelQuickScanEntireNetwork.Refresh();
		}

		/// <summary>
		/// Focus highlight for the custom scan tile. Like the other Enter handlers in this group,
		/// it touches only its own tile.
		/// </summary>
		private void btnLaunchCustomScan_Enter(object sender, EventArgs e)
		{
			if (customPanelLaunchCustomScan.BorderColor != MainColor)
			{
				customPanelLaunchCustomScan.BorderColor = MainColor;
				customPanelLaunchCustomScan.BackColor2 = Color.FromArgb(242, 242, 237);
				customPanelLaunchCustomScan.Refresh();
			}
		}

		/// <summary>
		/// Clears the custom scan tile when its button loses focus, without checking its current
		/// color.
		/// </summary>
		private void btnLaunchCustomScan_Leave(object sender, EventArgs e)
		{
			customPanelLaunchCustomScan.BorderColor = Color.White;
			customPanelLaunchCustomScan.BackColor2 = Color.White;
			customPanelLaunchCustomScan.Refresh();
		}

		/// <summary>
		/// Focus highlight for the schedule tile, guarded so that a tile already lit is not
		/// repainted.
		/// </summary>
		private void btnSetUpScheduleScan_Enter(object sender, EventArgs e)
		{
			if (customPanelSetupScheduleScan.BorderColor != MainColor)
			{
				customPanelSetupScheduleScan.BorderColor = MainColor;
				customPanelSetupScheduleScan.BackColor2 = Color.FromArgb(242, 242, 237);
				customPanelSetupScheduleScan.Refresh();
			}
		}

		/// <summary>
		/// Clears the schedule tile when focus leaves its button.
		/// </summary>
		private void btnSetUpScheduleScan_Leave(object sender, EventArgs e)
		{
			customPanelSetupScheduleScan.BorderColor = Color.White;
			customPanelSetupScheduleScan.BackColor2 = Color.White;
			customPanelSetupScheduleScan.Refresh();
		}

		/// <summary>
		/// Opens the help topic named by IDS_PerformingAnAudit_TopicID, passing this control to
		/// HelpLauncher.Launch together with the topic ID.
		/// </summary>
		private void actionLinkLabelPerformingAudit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Utils.HelpLauncher.Launch(this, IDS_PerformingAnAudit_TopicID);
		}

		/// <summary>
		/// Same help call, with IDS_AuditOperations_TopicID.
		/// </summary>
		private void actionLinkLabelWhatAudit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Utils.HelpLauncher.Launch(this, IDS_AuditOperations_TopicID);
		}

		/// <summary>
		/// Same help call, with IDS_HelpMeChoose_TopicID.
		/// </summary>
		private void lblHelpMeChoose_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Utils.HelpLauncher.Launch(this, IDS_HelpMeChoose_TopicID);
		}

		/// <summary>
		/// Hover in the progress group. Here the guard covers only the hovered tile. Once it
		/// passes, the other three progress tiles are set to white and refreshed without checking
		/// their current color, so up to three repaints happen even when they were already white.
		/// </summary>
		private void customPanelProgressAnalize_MouseEnter(object sender, EventArgs e)
		{
			if (customPanelProgressAnalize.BorderColor != MainColor)
			{
				customPanelProgressAnalize.BorderColor = MainColor;
				customPanelProgressAnalize.BackColor2 = Color.FromArgb(242, 242, 237);
				customPanelProgressAnalize.Refresh();

				customPanelProgressRemediate.BorderColor = Color.White;
				customPanelProgressRemediate.BackColor2 = Color.White;
				customPanelProgressRemediate.Refresh();

				customPanelProgressNewScan.BorderColor = Color.White;
				customPanelProgressNewScan.BackColor2 = Color.White;
				customPanelProgressNewScan.Refresh();

				customPanelProgressChangeSettings.BorderColor = Color.White;
				customPanelProgressChangeSettings.BackColor2 = Color.White;
				customPanelProgressChangeSettings.Refresh();
			}
		}

		/// <summary>
		/// Hover on the Remediate tile. It clears the Analize tile before lighting itself, the
		/// reverse of the Analize handler's order. All assignments finish before the handler
		/// returns, so the end state is the same: of these four progress tiles, the hovered one
		/// carries MainColor and the rest are White.
		/// </summary>
		private void customPanelProgressRemediate_MouseEnter(object sender, EventArgs e)
		{
			if (customPanelProgressRemediate.BorderColor != MainColor)
			{
				customPanelProgressAnalize.BorderColor = Color.White;
				customPanelProgressAnalize.BackColor2 = Color.White;
				customPanelProgressAnalize.Refresh();


				customPanelProgressRemediate.BorderColor = MainColor;
				customPanelProgressRemediate.BackColor2 = Color.FromArgb(242, 242, 237);
				customPanelProgressRemediate.Refresh();

				customPanelProgressNewScan.BorderColor = Color.White;
				customPanelProgressNewScan.BackColor2 = Color.White;
				customPanelProgressNewScan.Refresh();

				customPanelProgressChangeSettings.BorderColor = Color.White;
				customPanelProgressChangeSettings.BackColor2 = Color.White;
				customPanelProgressChangeSettings.Refresh();
			}
		}

		/// <summary>
		/// Hover on the new scan tile. It lights that tile and whites out Analize, Remediate and
		/// ChangeSettings in list order.
		/// </summary>
		private void customPanelProgressNewScan_MouseEnter(object sender, EventArgs e)
		{
			if (customPanelProgressNewScan.BorderColor != MainColor)
			{
				customPanelProgressAnalize.BorderColor = Color.White;
				customPanelProgressAnalize.BackColor2 = Color.White;
				customPanelProgressAnalize.Refresh();

				customPanelProgressRemediate.BorderColor = Color.White;
				customPanelProgressRemediate.BackColor2 = Color.White;
				customPanelProgressRemediate.Refresh();

				customPanelProgressNewScan.BorderColor = MainColor;
				customPanelProgressNewScan.BackColor2 = Color.FromArgb(242, 242, 237);
				customPanelProgressNewScan.Refresh();

				customPanelProgressChangeSettings.BorderColor = Color.White;
				customPanelProgressChangeSettings.BackColor2 = Color.White;
				customPanelProgressChangeSettings.Refresh();
			}
		}

		/// <summary>
		/// Hover on the change settings tile. The lit tile is set last, after the three others are
		/// cleared.
		/// </summary>
		private void customPanelProgressChangeSettings_MouseEnter(object sender, EventArgs e)
		{
			if (customPanelProgressChangeSettings.BorderColor != MainColor)
			{
				customPanelProgressAnalize.BorderColor = Color.White;
				customPanelProgressAnalize.BackColor2 = Color.White;
				customPanelProgressAnalize.Refresh();

				customPanelProgressRemediate.BorderColor = Color.White;
				customPanelProgressRemediate.BackColor2 = Color.White;
				customPanelProgressRemediate.Refresh();

				customPanelProgressNewScan.BorderColor = Color.White;
				customPanelProgressNewScan.BackColor2 = Color.White;
				customPanelProgressNewScan.Refresh();

				customPanelProgressChangeSettings.BorderColor = MainColor;
				customPanelProgressChangeSettings.BackColor2 = Color.FromArgb(242, 242, 237);
				customPanelProgressChangeSettings.Refresh();
			}
		}

		/// <summary>
		/// Hover on the page 2 background. It clears all four progress tiles plus pnlStopScan, with
		/// no guards, so five repaints happen on every MouseEnter.
		/// </summary>
		private void panelPage2_MouseEnter(object sender, EventArgs e)
		{
			customPanelProgressAnalize.BorderColor = Color.White;
			customPanelProgressAnalize.BackColor2 = Color.White;
			customPanelProgressAnalize.Refresh();

			customPanelProgressRemediate.BorderColor = Color.White;
			customPanelProgressRemediate.BackColor2 = Color.White;
			customPanelProgressRemediate.Refresh();

			customPanelProgressNewScan.BorderColor = Color.White;
			customPanelProgressNewScan.BackColor2 = Color.White;
			customPanelProgressNewScan.Refresh();

			customPanelProgressChangeSettings.BorderColor = Color.White;
			customPanelProgressChangeSettings.BackColor2 = Color.White;
			customPanelProgressChangeSettings.Refresh();

			pnlStopScan.BorderColor = Color.White;
			pnlStopScan.BackColor2 = Color.White;
			pnlStopScan.Refresh();
		}

		/// <summary>
		/// Clicking the new scan progress tile first calls CallSecurityScannerUI with the literal
		/// 2, then re-enables controls through SetEnableState(true). It switches pages only when
		/// panelPage3 is showing: pages 2 and 3 are hidden, and page 1 is shown and brought to the
		/// front of the z-order so it draws over its siblings. If panelPage3 is hidden, the visible
		/// page stays as it was.
		/// </summary>
		private void customPanelProgressNewScan_Click(object sender, EventArgs e)
		{
			CallSecurityScannerUI(2);
			SetEnableState(true);
			if (panelPage3.Visible)
			{
				this.panelPage2.Visible = false;
				this.panelPage3.Visible = false;
				this.panelPage1.Visible = true;
				this.panelPage1.BringToFront();
			}
		}

		/// <summary>
		/// Passes ACTION_CURRENT_SETTINGS to CallSecurityScannerUI. No page or tile state changes
		/// here.
		/// </summary>
		private void customPanelProgressChangeSettings_Click(object sender, EventArgs e)
		{
			CallSecurityScannerUI(ACTION_CURRENT_SETTINGS);
		}

		/// <summary>
		/// Focus counterpart of customPanelProgressAnalize_MouseEnter. It has the same guard and
		/// the same four assignments, so focus and hover leave identical tile states.
		/// </summary>
		private void btnProgressAnalize_Enter(object sender, EventArgs e)
		{
			if (customPanelProgressAnalize.BorderColor != MainColor)
			{
				customPanelProgressAnalize.BorderColor = MainColor;
				customPanelProgressAnalize.BackColor2 = Color.FromArgb(242, 242, 237);
				customPanelProgressAnalize.Refresh();

				customPanelProgressRemediate.BorderColor = Color.White;
				customPanelProgressRemediate.BackColor2 = Color.White;
				customPanelProgressRemediate.Refresh();

				customPanelProgressNewScan.BorderColor = Color.White;
				customPanelProgressNewScan.BackColor2 = Color.White;
				customPanelProgressNewScan.Refresh();

				customPanelProgressChangeSettings.BorderColor = Color.White;
				customPanelProgressChangeSettings.BackColor2 = Color.White;
				customPanelProgressChangeSettings.Refresh();
			}
		}

		/// <summary>
		/// Focus counterpart of the Remediate hover handler, with the same guard and the same
		/// clearing order.
		/// </summary>
		private void btnProgressRemediate_Enter(object sender, EventArgs e)
		{
			if (customPanelProgressRemediate.BorderColor != MainColor)
			{
				customPanelProgressAnalize.BorderColor = Color.White;
				customPanelProgressAnalize.BackColor2 = Color.White;
				customPanelProgressAnalize.Refresh();


				customPanelProgressRemediate.BorderColor = MainColor;
				customPanelProgressRemediate.BackColor2 = Color.FromArgb(242, 242, 237);
				customPanelProgressRemediate.Refresh();

				customPanelProgressNewScan.BorderColor = Color.White;
				customPanelProgressNewScan.BackColor2 = Color.White;
				customPanelProgressNewScan.Refresh();

				customPanelProgressChangeSettings.BorderColor = Color.White;
				customPanelProgressChangeSettings.BackColor2 = Color.White;
				customPanelProgressChangeSettings.Refresh();
			}
		}

		/// <summary>
		/// Focus counterpart of the new scan hover handler.
		/// </summary>
		private void btnProgressNewScan_Enter(object sender, EventArgs e)
		{
			if (customPanelProgressNewScan.BorderColor != MainColor)
			{
				customPanelProgressAnalize.BorderColor = Color.White;
				customPanelProgressAnalize.BackColor2 = Color.White;
				customPanelProgressAnalize.Refresh();

				customPanelProgressRemediate.BorderColor = Color.White;
				customPanelProgressRemediate.BackColor2 = Color.White;
				customPanelProgressRemediate.Refresh();

				customPanelProgressNewScan.BorderColor = MainColor;
				customPanelProgressNewScan.BackColor2 = Color.FromArgb(242, 242, 237);
				customPanelProgressNewScan.Refresh();

				customPanelProgressChangeSettings.BorderColor = Color.White;
				customPanelProgressChangeSettings.BackColor2 = Color.White;
				customPanelProgressChangeSettings.Refresh();
			}
		}

		/// <summary>
		/// Focus counterpart of the change settings hover handler.
		/// </summary>
		private void btnProgressChangeSettings_Enter(object sender, EventArgs e)
		{
			if (customPanelProgressChangeSettings.BorderColor != MainColor)
			{
				customPanelProgressAnalize.BorderColor = Color.White;
				customPanelProgressAnalize.BackColor2 = Color.White;
				customPanelProgressAnalize.Refresh();

				customPanelProgressRemediate.BorderColor = Color.White;
				customPanelProgressRemediate.BackColor2 = Color.White;
				customPanelProgressRemediate.Refresh();

				customPanelProgressNewScan.BorderColor = Color.White;
				customPanelProgressNewScan.BackColor2 = Color.White;
				customPanelProgressNewScan.Refresh();

				customPanelProgressChangeSettings.BorderColor = MainColor;
				customPanelProgressChangeSettings.BackColor2 = Color.FromArgb(242, 242, 237);
				customPanelProgressChangeSettings.Refresh();
			}
		}

		/// <summary>
		/// Leave clears only the tile tied to the button losing focus. If focus moves to another
		/// progress button, that button's Enter handler may also set this tile to white, so the
		/// tile can be refreshed twice with the same end state.
		/// </summary>
		private void btnProgressAnalize_Leave(object sender, EventArgs e)
		{
			customPanelProgressAnalize.BorderColor = Color.White;
			customPanelProgressAnalize.BackColor2 = Color.White;
			customPanelProgressAnalize.Refresh();
		}

		/// <summary>
		/// Clears the Remediate tile when its button loses focus, unguarded.
		/// </summary>
		private void btnProgressRemediate_Leave(object sender, EventArgs e)
		{
			customPanelProgressRemediate.BorderColor = Color.White;
			customPanelProgressRemediate.BackColor2 = Color.White;
			customPanelProgressRemediate.Refresh();
		}

		/// <summary>
		/// Clears the new scan tile when its button loses focus.
		/// </summary>
		private void btnProgressNewScan_Leave(object sender, EventArgs e)
		{
			customPanelProgressNewScan.BorderColor = Color.White;
			customPanelProgressNewScan.BackColor2 = Color.White;
			customPanelProgressNewScan.Refresh();
		}

		/// <summary>
		/// Clears the change settings tile when its button loses focus.
		/// </summary>
		private void btnProgressChangeSettings_Leave(object sender, EventArgs e)
		{
			customPanelProgressChangeSettings.BorderColor = Color.White;
			customPanelProgressChangeSettings.BackColor2 = Color.White;
			customPanelProgressChangeSettings.Refresh();
		}

		/// <summary>
		/// The Page3 group follows the progress group's pattern: a guard on the hovered tile, then
		/// unguarded resets of the other three Page3 tiles, each followed by Refresh.
		/// </summary>
		private void customPanelPage3Analize_MouseEnter(object sender, EventArgs e)
		{
			if (customPanelPage3Analize.BorderColor != MainColor)
			{
				customPanelPage3Analize.BorderColor = MainColor;
				customPanelPage3Analize.BackColor2 = Color.FromArgb(242, 242, 237);
				customPanelPage3Analize.Refresh();

				customPanelPage3Remediate.BorderColor = Color.White;
				customPanelPage3Remediate.BackColor2 = Color.White;
				customPanelPage3Remediate.Refresh();

				customPanelPage3NewScan.BorderColor = Color.White;
				customPanelPage3NewScan.BackColor2 = Color.White;
				customPanelPage3NewScan.Refresh();

				customPanelPage3ChangeSettings.BorderColor = Color.White;
				customPanelPage3ChangeSettings.BackColor2 = Color.White;
				customPanelPage3ChangeSettings.Refresh();
			}
		}

		/// <summary>
		/// Lights the Page3 Remediate tile. Analize is cleared before it and the remaining two
		/// after it, ending with only Remediate lit among the four.
		/// </summary>
		private void customPanelPage3Remediate_MouseEnter(object sender, EventArgs e)
		{
			if (customPanelPage3Remediate.BorderColor != MainColor)
			{
				customPanelPage3Analize.BorderColor = Color.White;
				customPanelPage3Analize.BackColor2 = Color.White;
				customPanelPage3Analize.Refresh();


				customPanelPage3Remediate.BorderColor = MainColor;
				customPanelPage3Remediate.BackColor2 = Color.FromArgb(242, 242, 237);
				customPanelPage3Remediate.Refresh();

				customPanelPage3NewScan.BorderColor = Color.White;
				customPanelPage3NewScan.BackColor2 = Color.White;
				customPanelPage3NewScan.Refresh();

				customPanelPage3ChangeSettings.BorderColor = Color.White;
				customPanelPage3ChangeSettings.BackColor2 = Color.White;
				customPanelPage3ChangeSettings.Refresh();
			}
		}

		/// <summary>
		/// Lights the Page3 new scan tile after clearing Analize and Remediate, then clears
		/// ChangeSettings.
		/// </summary>
		private void customPanelPage3NewScan_MouseEnter(object sender, EventArgs e)
		{
			if (customPanelPage3NewScan.BorderColor != MainColor)
			{
				customPanelPage3Analize.BorderColor = Color.White;
				customPanelPage3Analize.BackColor2 = Color.White;
				customPanelPage3Analize.Refresh();

				customPanelPage3Remediate.BorderColor = Color.White;
				customPanelPage3Remediate.BackColor2 = Color.White;
				customPanelPage3Remediate.Refresh();

				customPanelPage3NewScan.BorderColor = MainColor;
				customPanelPage3NewScan.BackColor2 = Color.FromArgb(242, 242, 237);
				customPanelPage3NewScan.Refresh();

				customPanelPage3ChangeSettings.BorderColor = Color.White;
				customPanelPage3ChangeSettings.BackColor2 = Color.White;
				customPanelPage3ChangeSettings.Refresh();
			}
		}

		/// <summary>
		/// Lights the Page3 change settings tile after the other three are cleared.
		/// </summary>
		private void customPanelPage3ChangeSettings_MouseEnter(object sender, EventArgs e)
		{
			if (customPanelPage3ChangeSettings.BorderColor != MainColor)
			{
				customPanelPage3Analize.BorderColor = Color.White;
				customPanelPage3Analize.BackColor2 = Color.White;
				customPanelPage3Analize.Refresh();

				customPanelPage3Remediate.BorderColor = Color.White;
				customPanelPage3Remediate.BackColor2 = Color.White;
				customPanelPage3Remediate.Refresh();

				customPanelPage3NewScan.BorderColor = Color.White;
				customPanelPage3NewScan.BackColor2 = Color.White;
				customPanelPage3NewScan.Refresh();

				customPanelPage3ChangeSettings.BorderColor = MainColor;
				customPanelPage3ChangeSettings.BackColor2 = Color.FromArgb(242, 242, 237);
				customPanelPage3ChangeSettings.Refresh();
			}
		}

		/// <summary>
		/// Clears the Page3 Analize tile when its button loses focus. It is unguarded, so it
		/// repaints even if the tile is already white.
		/// </summary>
		private void btnPage3Analize_Leave(object sender, EventArgs e)
		{
			customPanelPage3Analize.BorderColor = Color.White;
			customPanelPage3Analize.BackColor2 = Color.White;
			customPanelPage3Analize.Refresh();
		}

		/// <summary>
		/// Same unguarded reset, for the Page3 Remediate tile.
		/// </summary>
		private void btnPage3Remediate_Leave(object sender, EventArgs e)
		{
			customPanelPage3Remediate.BorderColor = Color.White;
			customPanelPage3Remediate.BackColor2 = Color.White;
			customPanelPage3Remediate.Refresh();
		}

		/// <summary>
		/// Same unguarded reset, for the Page3 new scan tile.
		/// </summary>
		private void btnPage3NewScan_Leave(object sender, EventArgs e)
		{
			customPanelPage3NewScan.BorderColor = Color.White;
			customPanelPage3NewScan.BackColor2 = Color.White;
			customPanelPage3NewScan.Refresh();
		}
	}
}
